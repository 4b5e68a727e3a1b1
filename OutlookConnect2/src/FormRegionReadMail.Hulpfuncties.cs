/*
 * Links e-mail attachments as documents to one quote line, and provides small predicates and
 * selectors over administrations, contacts, attachments, order lines and quote lines.
 * MaakOfferteRegelDocumentKoppelingen builds one document record per attachment that has an
 * extension, with PDFs first. It then points each record at a free file path in the upload
 * directory derived from a "vofr" link record, and passes both to VerwerkBijlagenKoppelen. The
 * remaining methods also toggle the form region's enabled state and labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MimeKit;
using FledgeApiModels;
using FledgeApiModels.Artikelen;
using FledgeApiModels.Documents;
using FledgeApiModels.Orders;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;

namespace OutlookConnect2
{
	internal partial class FormRegionReadMail : Microsoft.Office.Tools.Outlook.FormRegionBase
	{
		private void MaakOfferteRegelDocumentKoppelingen(int admi_num, string vofh_num, int vofr_num,
			List<MimePart> pdf_tek_attachment_bundle)
		{
			DisplayableKdoc kdoc;
			var editableDocuments = new List<EditableDocu>();
			// This directory only gives provisional paths; each one is replaced once the
			// link-based directory is known.
			string db_rapport_dir = Globals.ThisAddIn.BepaalUploadDirUniverseel(null);

			// With a null or empty bundle nothing is linked and VerwerkBijlagenKoppelen is never
			// called.
			if (pdf_tek_attachment_bundle == null || pdf_tek_attachment_bundle.Count == 0)
			{
				return;
			}

			//De pdf's moeten altijd vooraan gedocumenteerd
			foreach (var attachment in pdf_tek_attachment_bundle.OrderByDescending(attachment => Path.GetExtension(attachment.FileName).ToLower() == ".pdf"))
			{
				//Alleen bijlagen met een extensie opslaan
				if (attachment.IsAttachment && !string.IsNullOrWhiteSpace(Path.GetExtension(attachment.FileName)))
				{
					var bestandsnaam = Path.GetFileName(attachment.FileName);
					var editableDocu = new EditableDocu
					{
						docu_num = 0,
						UseMimeKit = true,
						docu_bestandsnaam = bestandsnaam,
						docu_rapport = db_rapport_dir + bestandsnaam
					};

					editableDocuments.Add(editableDocu);
				}
			}

			// The link targets table "vofr": the quote number goes in kdoc_cnum_1 and the line
			// number in kdoc_inum_1, under administration admi_num.
			kdoc = new DisplayableKdoc
			{
				kdoc_gerelateerde_tabel = "vofr",
				admi_num = admi_num,
				kdoc_cnum_1 = vofh_num,
				kdoc_inum_1 = vofr_num
			};

			//Bepaal uploaddirectory via de Kdoc
			db_rapport_dir = Globals.ThisAddIn.BepaalUploadDirUniverseel(kdoc);

			foreach (var bijlage in editableDocuments)
			{
				bijlage.docu_rapport = db_rapport_dir + bijlage.docu_bestandsnaam;
				// The suffix counter restarts at 1 for each attachment.
				var i = 1;
				// Each clash tries name_1, name_2 and so on until a free path is found, e.g.
				// offerte.pdf becomes offerte_1.pdf, then offerte_2.pdf; the stored
				// docu_bestandsnaam keeps the original name. A path given to an earlier attachment
				// of this batch counts as taken.
				while (File.Exists(bijlage.docu_rapport) || editableDocuments.TakeWhile(eerder => eerder != bijlage).Any(eerder => eerder.docu_rapport == bijlage.docu_rapport))
				{
					//Er bestaat al een bestand met die naam, hernoem het bestand
					bijlage.docu_rapport = Path.Combine(db_rapport_dir,
						Path.GetFileNameWithoutExtension(bijlage.docu_bestandsnaam) + "_" + i +
						Path.GetExtension(bijlage.docu_bestandsnaam));
					i++;
				}
			}

			VerwerkBijlagenKoppelen(kdoc, editableDocuments, "");
		}

		public enum VerzondenOfOntvangen
		{
			Verzonden,
			Ontvangen
		}

		/// <summary>
		/// The check is a case-sensitive prefix test that includes the colon.
		/// </summary>
		static bool IsReceived(string h)
		{
			return h.StartsWith("Received:");
		}

		/// <summary>
		/// True only for the administration set in the settings when it is flagged as a practice
		/// administration; IsOefenDossier2 gives the same result.
		/// </summary>
		static bool IsOefenDossier(Admi admi)
		{
			return admi.admi_num == OutlookConnect2.Properties.Settings.Default.admi_num && admi.admi_is_oefenadmi;
		}

		private void EnableFormRegion()
		{
			this.panelConfigured.Enabled = true;
			this.panelConfigured.Visible = true;
		}

		/// <summary>
		/// Disables the whole region rather than one panel, clears the relation labels and hides
		/// the loading label.
		/// </summary>
		private void DisableFormRegion()
		{
			this.Enabled = false;
			this.labelRelatieNummer.Text = "";
			this.labelRelatieNaam.Text = "";
			this.labelRelatiePlaats.Text = "";
			this.labelRelatieTelefoon.Text = "";
			this.labelLoading.Visible = false;
		}

		private void EnableGroupEditFormRegion()
		{
			this.Enabled = true;
		}

		static bool IsHuidigeAdmi(Admi admi)
		{
			return admi.admi_num == OutlookConnect2.Properties.Settings.Default.admi_num;
		}

		static bool IsOefenDossier2(Admi admi)
		{
			return admi.admi_num == OutlookConnect2.Properties.Settings.Default.admi_num && admi.admi_is_oefenadmi;
		}

		static bool WelkeDocumentsoort(Dcat p)
		{
			return p.dcat_code == OutlookConnect2.Properties.Settings.Default.dcat_code;
		}

		static bool IsPrelKdoc(DisplayableKdoc k)
		{
			return k.kdoc_gerelateerde_tabel == "prel";
		}

		private bool HeeftWildcard(string em)
		{
			string adres = emailadresOutlookConnect.ToLowerInvariant();
			return System.Text.RegularExpressions.Regex.IsMatch(adres, "^" + Regex.Escape(em).Replace(@"\*", ".*") + "$");
		}

		static bool IsContactActief(Pknp pknp)
		{
			return !pknp.pknp_uit_dienst;
		}

		static bool CorrecteBijlageTypeNaamEnExtensie2(MimePart att)
		{
			return att.IsAttachment
				&& !String.IsNullOrWhiteSpace(System.IO.Path.GetExtension(att.FileName))
				&& System.IO.Path.GetExtension(att.FileName).ToLower() == ".pdf";
		}

		/// <summary>
		/// Same test as CorrecteBijlageTypeNaamEnExtensie2, except that PDFs whose name starts with
		/// "CMR_", in any case, are rejected.
		/// </summary>
		static bool CorrecteBijlageTypeNaamEnExtensie(MimePart att)
		{
			return att.IsAttachment
				&& !String.IsNullOrWhiteSpace(System.IO.Path.GetExtension(att.FileName))
				&& System.IO.Path.GetExtension(att.FileName).ToLower() == ".pdf"
				&& !att.FileName.StartsWith("CMR_", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Checks the file name ending without case, while IsPdf and IsPdf2 compare the lowercased
		/// extension.
		/// </summary>
		static bool EindigtOpPdf(MimePart p)
		{
			return p.FileName.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Returns the entry's flag itself, so the entries marked true pass; HasValue2 is
		/// identical.
		/// </summary>
		static bool HasValue(KeyValuePair<string, bool> s)
		{
			return s.Value;
		}

		static bool HasValue2(KeyValuePair<string, bool> s)
		{
			return s.Value;
		}

		static string GetLowercaseExtension(MimePart attachment)
		{
			return Path.GetExtension(attachment.FileName).ToLower();
		}

		static bool IsPdf(MimePart attachment)
		{
			return Path.GetExtension(attachment.FileName).ToLower() == ".pdf";
		}

		/// <summary>
		/// Returns its argument unchanged, as does bundleKey_ToBundle.
		/// </summary>
		static string bundle_ToPDF(string bundle)
		{
			return bundle;
		}

		static string bundleKey_ToBundle(string bundleKey)
		{
			return bundleKey;
		}

		static int? In_on_LineNumber(OrderLine line)
		{
			return line.LineNumber;
		}

		static int Lmd_LengthOf_vofr_teknr(Vofr l2)
		{
			return l2.vofr_teknr.Length;
		}

		static int Lmd_LengthOf_part_code(Vofr l2)
		{
			return l2.part_code.Length;
		}

		static int Lmd_LengthOf_dart_part(Dart d2)
		{
			return d2.dart_part.Length;
		}

		static int Lmd_LengthOf_ArticleCode(OrderLine l2)
		{
			return l2.ArticleCode.Length;
		}

		static int? In_on_Line(OrderLine line)
		{
			return line.LineNumber;
		}

		/// <summary>
		/// A line whose AlreadyCreatedVofrNum is 0 counts as one that has no quote line yet.
		/// </summary>
		static bool IsNewLine(OrderLine o)
		{
			return o.AlreadyCreatedVofrNum == 0;
		}

		static bool IsPdf2(MimePart attachment)
		{
			return Path.GetExtension(attachment.FileName).ToLower() == ".pdf";
		}
	}
}
