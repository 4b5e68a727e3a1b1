namespace OutlookConnect2
{
    partial class FormRegionReadMail
    {
        public FormRegionReadMail(Microsoft.Office.Interop.Outlook.FormRegion formRegion)
            : base(Globals.Factory, formRegion)
        {
            this.InitializeComponent();
        }

        [Microsoft.Office.Tools.Outlook.FormRegionMessageClass(Microsoft.Office.Tools.Outlook.FormRegionMessageClassAttribute.Note)]
        [Microsoft.Office.Tools.Outlook.FormRegionName("OutlookConnect2.FormRegionReadMail")]
        public partial class FormRegionReadMailFactory : Microsoft.Office.Tools.Outlook.IFormRegionFactory
        {
            private Microsoft.Office.Tools.Outlook.FormRegionManifest _Manifest;

            public FormRegionReadMailFactory()
            {
                this._Manifest = new Microsoft.Office.Tools.Outlook.FormRegionManifest();
                FormRegionReadMail.InitializeManifest(this._Manifest, Globals.Factory);
            }

            public Microsoft.Office.Tools.Outlook.FormRegionManifest Manifest
            {
                get { return this._Manifest; }
            }

            public Microsoft.Office.Tools.Outlook.FormRegionBase CreateFormRegion(Microsoft.Office.Interop.Outlook.FormRegion formRegion)
            {
                return new FormRegionReadMail(formRegion);
            }
        }
    }
}
