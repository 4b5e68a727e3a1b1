// Stand-in voor de web-API van het ERP: een kleine gegevenswereld uit een JSON-bestand, in het geheugen, via HttpListener.
using FledgeApiModels.Documents;
using FledgeApiModels.Sys;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace StandIn
{
    public class ApiServer
    {
        class Verzoek
        {
            public string Tabel;
            public Dictionary<string, string> Pad;
            public NameValueCollection Query;
            public string Body;
            public JObject Gebr;
        }

        static readonly JsonSerializer zonderNull = JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        static readonly Dictionary<string, Type> modellen = typeof(Admi).Assembly.GetTypes().Where(t => t.IsPublic && t.IsClass).ToDictionary(t => t.Name);

        // Veld dat een nieuw record als volgnummer krijgt; het telt door binnen de sleutels uit het pad.
        static readonly Dictionary<string, string> nummerVelden = new Dictionary<string, string>
        {
            { "Vofh", "vofh_num" }, { "Vofr", "vofr_num" }, { "Vorh", "vorh_num" }, { "Ifbh", "ifbh_num" }, { "Ifbr", "ifbr_num" },
            { "Phda", "phda_callnr" }, { "Phdo", "phdo_num" }, { "Pknp", "pknp_num" }, { "Docu", "docu_num" }
        };

        // Tabellen zonder prel_num: het veld naar de relatie, of het veld, de tabel en het sleutelveld waarlangs de relatie loopt.
        static readonly Dictionary<string, string[]> relatieVia = new Dictionary<string, string[]>
        {
            { "Vohs", new[] { "vohs_prel" } }, { "Iohs", new[] { "iohs_prel" } },
            { "Vorh", new[] { "pdeb_deb_num", "Pdeb", "pdeb_deb_num" } }, { "Torh", new[] { "pdeb_deb_num", "Pdeb", "pdeb_deb_num" } },
            { "Popd", new[] { "pdeb_deb_num", "Pdeb", "pdeb_deb_num" } }, { "Dart", new[] { "pdeb_deb_num", "Pdeb", "pdeb_deb_num" } },
            { "Phhs", new[] { "phhs_pdeb", "Pdeb", "pdeb_deb_num" } },
            { "Ikwh", new[] { "pcrd_crd_num", "Pcrd", "pcrd_crd_num" } }, { "Popc", new[] { "pcrd_crd_num", "Pcrd", "pcrd_crd_num" } },
            { "Part", new[] { "part_code", "Dart", "part_code" } }
        };

        // Verwijzingen van een nieuw record: tabel, doeltabel, velden die gelijk moeten zijn (veld of veld=doelveld), blokkeerveld van het doel.
        static readonly string[][] verwijzingen =
        {
            new[] { "Vofh", "Prel", "prel_num" },
            new[] { "Vorh", "Pdeb", "admi_num pdeb_deb_num", "pdeb_blok_verk" },
            new[] { "Phda", "Prel", "prel_num" },
            new[] { "Ifbh", "Pcrd", "admi_num ifbh_crd_num=pcrd_crd_num", "pcrd_blok_ink" },
            new[] { "Ifbr", "Ikwh", "admi_num ifcr_order_num=ikwh_num" },
            new[] { "Kdoc", "Docu", "docu_num" }
        };

        static readonly Dictionary<string, string> verplicht = new Dictionary<string, string> { { "Pknp", "pknp_naampers_1" }, { "Kdoc", "kdoc_gerelateerde_tabel" } };

        static readonly string[] zoekVelden = { "prel_num", "prel_zoeknaam", "prel_bnaam_1", "prel_bnaam_2", "prel_bnaam_3", "prel_postkode", "prel_plaats", "prel_telefoon", "prel_email", "prel_website" };

        readonly Dictionary<string, List<JObject>> tabellen = new Dictionary<string, List<JObject>>();
        readonly JObject versie;
        readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        readonly List<(string methode, Regex pad, Func<Verzoek, (int status, object body)> actie)> routes;
        HttpListener listener;

        /// <summary>
        /// Wat de push-aanroepen vroegen te openen, bijvoorbeeld "OpenVorhW/1/24101".
        /// </summary>
        public List<string> Pushes { get; } = new List<string>();

        /// <summary>
        /// De records van een tabel zoals ze nu in het geheugen staan, als model (tabel op modelnaam).
        /// </summary>
        public List<T> Records<T>()
        {
            return Tabel(typeof(T).Name).Select(r => r.ToObject<T>()).ToList();
        }

        public ApiServer(string dataBestand)
        {
            var data = JObject.Parse(File.ReadAllText(dataBestand));
            versie = (JObject)data["Versie"];
            // Elk record krijgt alle velden van zijn model; velden buiten het model (wachtwoord, relatie, rechten) blijven staan.
            foreach (var tabel in data.Properties().Where(p => modellen.ContainsKey(p.Name)))
                tabellen[tabel.Name] = tabel.Value.Cast<JObject>().Select(r => Volledig(tabel.Name, r)).ToList();

            routes = new List<(string, Regex, Func<Verzoek, (int, object)>)>();
            Route("GET", @"/api/ApiInfo/VerifyOutlookConnectVersion/(?<versie>[^/]+)", VersieControle);
            Route("GET", @"/api/Sys/Administrations", v => Lijst(v, "Admi", null));
            Route("GET", @"/api/Sys/Users/CurrentUser", v => (200, Model("Gebr", v.Gebr)));
            Route("GET", @"/api/Sys/Inis/(?<gebr_code>[^/]+)/(?<inis_sectie>[^/]+)/(?<inis_entry>[^/]+)", v => Een(v, "Inis"));
            Route("GET", @"/api/(?<tabel>Plnk|Phda)", v => Lijst(v, v.Tabel, null));
            Route("GET", @"/api/Documents/(?<tabel>Dcat)", v => Lijst(v, v.Tabel, null));
            Route("GET", @"/api/CRM/Relations/", v => Lijst(v, "Prel", null));
            Route("GET", @"/api/CRM/Relations/(?<prel_num>\d+)", v => Een(v, "Prel"));
            Route("GET", @"/api/CRM/Relations/(?<prel_num>\d+)/(?<tabel>Pknp|Pmem)", v => Lijst(v, v.Tabel, "Prel"));
            Route("GET", @"/api/(?<tabel>Part|Dart|Vofh|Vorh|Iofh|Ikwh|Torh|Phhs|Mdwa|Pcrd|Pdeb|Popc|Popd)/(?<admi_num>\d+)", v => Lijst(v, v.Tabel, "Admi"));
            Route("GET", @"/api/(?<tabel>Vohs|Iohs)/(?<admi_num>\d+)/HeaderInfo", HeaderInfo);
            Route("GET", @"/api/Documents/Kdoc/(?<admi_num>\d+)/(?<docu_num>\d+)", Koppelingen);
            Route("POST", @"/api/(?<tabel>Vofh|Vorh|Ifbh)/(?<admi_num>\d+)", v => Maak(v, v.Tabel, "Admi"));
            Route("POST", @"/api/Vofr/(?<admi_num>\d+)/(?<vofh_num>[^/]+)", v => Maak(v, "Vofr", "Vofh"));
            Route("POST", @"/api/Ifbr/(?<admi_num>\d+)/(?<ifbh_num>[^/]+)", v => Maak(v, "Ifbr", "Ifbh"));
            Route("POST", @"/api/Phda", v => Maak(v, "Phda", null));
            Route("POST", @"/api/Phda/(?<phda_callnr>\d+)/Phdo", v => Maak(v, "Phdo", "Phda"));
            Route("POST", @"/api/CRM/Relations/(?<prel_num>\d+)/Pknp", v => Maak(v, "Pknp", "Prel"));
            Route("POST", @"/api/Documents", NieuwDocument);
            Route("POST", @"/api/Documents/Kdoc", v => Maak(v, "Kdoc", null));
            Route("DELETE", @"/api/Documents/Docu/(?<admi_num>\d+)/(?<docu_num>\d+)", VerwijderDocument);
            Route("POST", @"/api/Sys/Push/(?<scherm>Open\w+)/(?<sleutel>.+)", Push);
        }

        void Route(string methode, string pad, Func<Verzoek, (int, object)> actie)
        {
            routes.Add((methode, new Regex("^" + pad + "$"), actie));
        }

        #region Server
        public static void Main(string[] args)
        {
            string urls = "http://127.0.0.1:5080";
            string dataBestand = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--urls") urls = args[i + 1];
                if (args[i] == "--data") dataBestand = args[i + 1];
            }
            new ApiServer(dataBestand).Start(urls.TrimEnd('/') + "/");
            Console.WriteLine("Stand-in van de web-API luistert op {0} met {1}", urls, dataBestand);
            Thread.Sleep(Timeout.Infinite);
        }

        public ApiServer Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Eén thread handelt de verzoeken na elkaar af, zodat de gegevens geen slot nodig hebben.
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        Behandel(listener.GetContext());
                    }
                    catch (Exception)
                    {
                        if (!listener.IsListening) break;
                    }
                }
            }) { IsBackground = true }.Start();
            return this;
        }

        public void Stop()
        {
            // Onder Mono zet alleen Stop IsListening op false; na Close alleen zou de lus blijven draaien.
            listener.Stop();
            listener.Close();
        }

        void Behandel(HttpListenerContext context)
        {
            var delen = context.Request.RawUrl.Split(new[] { '?' }, 2);
            var v = new Verzoek { Query = HttpUtility.ParseQueryString(delen.Length > 1 ? delen[1] : "") };
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                v.Body = reader.ReadToEnd();

            (int status, object body) antwoord;
            try
            {
                antwoord = Verwerk(context.Request.HttpMethod, delen[0], context.Request.Headers["Authorization"], v);
            }
            catch (Exception exc)
            {
                antwoord = (500, new { Message = exc.Message });
            }

            var bytes = antwoord.body == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(antwoord.body));
            context.Response.StatusCode = antwoord.status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        (int, object) Verwerk(string methode, string pad, string autorisatie, Verzoek v)
        {
            if (methode == "POST" && pad == "/Token")
                return Token(v);

            if (autorisatie == null || !autorisatie.StartsWith("Bearer ") || !tokens.TryGetValue(autorisatie.Substring(7), out v.Gebr))
                return (401, new { Message = "Authorization has been denied for this request." });

            foreach (var route in routes)
            {
                var match = route.pad.Match(pad);
                if (route.methode != methode || !match.Success)
                    continue;

                v.Tabel = match.Groups["tabel"].Value;
                v.Pad = route.pad.GetGroupNames().Where(n => n != "tabel" && !char.IsDigit(n[0])).ToDictionary(n => n, n => match.Groups[n].Value);
                return route.actie(v);
            }
            return NietGevonden(pad);
        }
        #endregion Server

        #region Gegevens
        public List<JObject> Tabel(string naam)
        {
            if (!tabellen.ContainsKey(naam))
                tabellen[naam] = new List<JObject>();
            return tabellen[naam];
        }

        static JObject Volledig(string tabel, JObject rec)
        {
            rec.Merge(JObject.FromObject(rec.ToObject(modellen[tabel], zonderNull)), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            return rec;
        }

        static object Model(string tabel, JObject rec)
        {
            return rec.ToObject(modellen[tabel]);
        }

        static (int, object) NietGevonden(string wat)
        {
            return (404, new { Message = wat + " niet gevonden." });
        }

        static bool Gelijk(JToken veld, string waarde)
        {
            return veld is JValue v && v.Value != null && string.Equals(Convert.ToString(v.Value, CultureInfo.InvariantCulture), waarde, StringComparison.OrdinalIgnoreCase);
        }

        static bool Gelijk(JObject rec, Dictionary<string, string> sleutels)
        {
            return sleutels.All(s => Gelijk(rec[s.Key], s.Value));
        }

        static int Vergelijk(JToken veld, string waarde)
        {
            if (veld.Type == JTokenType.Date)
                return ((DateTime)veld).CompareTo(DateTime.Parse(waarde, CultureInfo.InvariantCulture));
            if (decimal.TryParse(veld.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var getal) && decimal.TryParse(waarde, NumberStyles.Any, CultureInfo.InvariantCulture, out var grens))
                return getal.CompareTo(grens);
            return string.CompareOrdinal(veld.ToString(), waarde);
        }

        bool Bestaat(string tabel, Dictionary<string, string> sleutels)
        {
            return Tabel(tabel).Any(r => Gelijk(r, sleutels));
        }

        bool HoortBijRelatie(string tabel, JObject rec, string prel_num)
        {
            if (!relatieVia.TryGetValue(tabel, out var via))
                return Gelijk(rec["prel_num"], prel_num);
            if (via.Length == 1)
                return Gelijk(rec[via[0]], prel_num);
            return Tabel(via[1]).Any(r => Gelijk(r["admi_num"], rec["admi_num"].ToString()) && Gelijk(r[via[2]], rec[via[0]].ToString()) && HoortBijRelatie(via[1], r, prel_num));
        }

        /// <summary>
        /// Eén filter uit de querystring: veld_van en veld_tm zijn grenzen, veld_like een patroon met % en _,
        /// prel_num loopt zo nodig via debiteur of crediteur, email en q zoeken relaties; de rest is gelijkheid.
        /// </summary>
        bool Past(string tabel, JObject rec, string sleutel, string waarde)
        {
            switch (sleutel)
            {
                case "prel_num":
                    return HoortBijRelatie(tabel, rec, waarde);
                case "email":
                    return Gelijk(rec["prel_email"], waarde)
                        || Tabel("Pknp").Any(k => Gelijk(k["prel_num"], rec["prel_num"].ToString()) && Gelijk(k["pknp_email"], waarde));
                case "q":
                    return waarde.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .All(woord => zoekVelden.Any(veld => rec[veld].ToString().IndexOf(woord, StringComparison.OrdinalIgnoreCase) >= 0));
            }

            var match = Regex.Match(sleutel, "^(.+)_(van|tm|like)$");
            if (!match.Success)
                return Gelijk(rec[sleutel], waarde);

            var gevonden = rec[match.Groups[1].Value];
            switch (match.Groups[2].Value)
            {
                case "van":
                    return Vergelijk(gevonden, waarde) >= 0;
                case "tm":
                    return Vergelijk(gevonden, waarde) <= 0;
                default:
                    return Regex.IsMatch(gevonden.ToString(), "^" + Regex.Escape(waarde).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
            }
        }

        IEnumerable<JObject> Selecteer(Verzoek v, string tabel)
        {
            return Tabel(tabel).Where(r => Gelijk(r, v.Pad) && v.Query.AllKeys.All(k => Past(tabel, r, k, v.Query[k])));
        }

        Dictionary<string, string[]> Fouten(string tabel, JObject rec)
        {
            var fouten = new Dictionary<string, string[]>();
            if (verplicht.TryGetValue(tabel, out var verplichtVeld) && string.IsNullOrWhiteSpace(rec[verplichtVeld].ToString()))
                fouten[verplichtVeld] = new[] { "Dit veld is verplicht." };

            foreach (var w in verwijzingen.Where(w => w[0] == tabel))
            {
                var velden = w[2].Split(' ').Select(d => d.Split('=')).ToList();
                var veld = velden.Last()[0];
                // Een lege verwijzing (bijvoorbeeld een factuurregel zonder inkooporder) wordt niet gecontroleerd.
                if (string.IsNullOrEmpty(rec[veld].ToString()))
                    continue;

                var doel = Tabel(w[1]).FirstOrDefault(r => velden.All(d => Gelijk(r[d.Last()], rec[d[0]].ToString())));
                if (doel == null)
                    fouten[veld] = new[] { $"{w[1]} {rec[veld]} bestaat niet." };
                else if (w.Length > 3 && (bool)doel[w[3]])
                    fouten[veld] = new[] { $"{w[1]} {rec[veld]} is geblokkeerd." };
            }
            return fouten;
        }

        /// <summary>
        /// Slaat een nieuw record op: controleert het, geeft het zijn volgnummer binnen de sleutels, vult
        /// aanmaakdatum en -gebruiker in en maakt lege tekstvelden leeg in plaats van null, zoals de database.
        /// </summary>
        (int status, object body) Nieuw(string tabel, JObject invoer, Dictionary<string, string> binnen, JObject gebr)
        {
            var type = modellen[tabel];
            var rec = JObject.FromObject(invoer.ToObject(type, zonderNull));

            var fouten = Fouten(tabel, rec);
            if (fouten.Count > 0)
                return (400, new { Message = "De aanvraag is ongeldig.", ModelState = fouten });

            if (nummerVelden.TryGetValue(tabel, out var nummerVeld))
                rec[nummerVeld] = Tabel(tabel).Where(r => Gelijk(r, binnen)).Select(r => int.TryParse(r[nummerVeld].ToString(), out var n) ? n : 0).DefaultIfEmpty().Max() + 1;

            foreach (var p in rec.Properties().ToList())
            {
                if (p.Value.Type != JTokenType.Null && !(p.Value.Type == JTokenType.Integer && (int)p.Value == 0))
                    continue;
                if (Regex.IsMatch(p.Name, "_(dat|dt|datum)_aanmaak$"))
                    p.Value = DateTime.Now;
                else if (p.Name.EndsWith("_user_aanmaak"))
                    p.Value = gebr["gebr_num"];
                else if (p.Name.EndsWith("_gebr_code_aanmaak"))
                    p.Value = gebr["gebr_code"];
                else if (type.GetProperty(p.Name)?.PropertyType == typeof(string))
                    p.Value = "";
            }
            // Een ticket komt binnen op het moment van aanmaken; phda_tijd_in telt de seconden na middernacht.
            if (tabel == "Phda" && rec["phda_dat_in"].Type == JTokenType.Null)
            {
                rec["phda_dat_in"] = DateTime.Today;
                rec["phda_tijd_in"] = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            }

            rec = JObject.FromObject(rec.ToObject(type));
            Tabel(tabel).Add(rec);
            return (201, Model(tabel, rec));
        }
        #endregion Gegevens

        #region Endpoints
        (int, object) Token(Verzoek v)
        {
            var form = HttpUtility.ParseQueryString(v.Body);
            var gebr = Tabel("Gebr").FirstOrDefault(g => Gelijk(g["gebr_code"], form["username"]) && (string)g["wachtwoord"] == form["Password"] && !(bool)g["gebr_geblokkeerd"]);
            if (form["grant_type"] != "password" || gebr == null)
                return (400, new { error = "invalid_grant", error_description = "De gebruikersnaam of het wachtwoord is onjuist." });

            string token = Guid.NewGuid().ToString("N");
            tokens[token] = gebr;
            return (200, new { access_token = token, token_type = "bearer", expires_in = 86399, userName = (string)gebr["gebr_code"] });
        }

        (int, object) Lijst(Verzoek v, string tabel, string ouder)
        {
            if (ouder != null && !Bestaat(ouder, v.Pad))
                return NietGevonden(ouder);
            return (200, Selecteer(v, tabel).Select(r => Model(tabel, r)).ToList());
        }

        (int, object) Een(Verzoek v, string tabel)
        {
            var rec = Selecteer(v, tabel).FirstOrDefault();
            return rec == null ? NietGevonden(tabel) : (200, Model(tabel, rec));
        }

        (int, object) HeaderInfo(Verzoek v)
        {
            if (!Bestaat("Admi", v.Pad))
                return NietGevonden("Admi");
            // De historie heeft een record per orderregel; de kopgegevens komen eenmaal per order terug.
            string orderVeld = v.Tabel.ToLower() + "_order_nummer";
            return (200, Selecteer(v, v.Tabel).GroupBy(r => r[orderVeld].ToString()).Select(g => Model(v.Tabel + "HeaderInfo", g.First())).ToList());
        }

        (int, object) Maak(Verzoek v, string tabel, string ouder)
        {
            if (ouder != null && !Bestaat(ouder, v.Pad))
                return NietGevonden(ouder);

            var rec = JObject.Parse(v.Body);
            foreach (var sleutel in v.Pad)
                rec[sleutel.Key] = sleutel.Value;
            return Nieuw(tabel, rec, v.Pad, v.Gebr);
        }

        (int, object) Koppelingen(Verzoek v)
        {
            if (!Bestaat("Docu", v.Pad))
                return NietGevonden("Document");

            var categorieen = Tabel("Dcct").Where(c => Gelijk(c["docu_num"], v.Pad["docu_num"])).Select(c => c["dcat_code"].ToString()).ToList();
            if (Tabel("Dcat").Any(d => categorieen.Contains(d["dcat_code"].ToString()) && (bool?)d["gdct_lezen"] == false))
                return (403, new { Message = "Geen leesrecht op dit document." });

            return (200, Tabel("Kdoc").Where(k => Gelijk(k["docu_num"], v.Pad["docu_num"])).Select(k => Model("Kdoc", k)).ToList());
        }

        (int, object) NieuwDocument(Verzoek v)
        {
            var kdocDTO = JObject.Parse(v.Body).ToObject<KdocDTO>();
            var categorieen = kdocDTO.dcat_codes ?? new List<string>();
            foreach (var code in categorieen)
            {
                if (!Tabel("Dcat").Any(d => Gelijk(d["dcat_code"], code) && (bool?)d["gdct_schrijven"] == true))
                    return (403, new { Message = $"Geen schrijfrecht op documentcategorie {code}." });
            }

            var geen = new Dictionary<string, string>();
            var kdoc = JObject.FromObject(kdocDTO.kdoc);
            var docuInvoer = JObject.FromObject(kdoc.ToObject<Docu>());
            docuInvoer["docu_bestandsnaam"] = kdocDTO.docu_bestandsnaam;
            docuInvoer["docu_rapport"] = kdocDTO.docu_rapport;
            var docu = (Docu)Nieuw("Docu", docuInvoer, geen, v.Gebr).body;

            kdoc["docu_num"] = docu.docu_num;
            var antwoord = Nieuw("Kdoc", kdoc, geen, v.Gebr);
            if (antwoord.status != 201)
            {
                Tabel("Docu").RemoveAll(d => Gelijk(d["docu_num"], docu.docu_num.ToString()));
                return antwoord;
            }

            foreach (var code in categorieen)
                Nieuw("Dcct", new JObject { ["admi_num"] = docu.admi_num, ["docu_num"] = docu.docu_num, ["dcat_code"] = code }, geen, v.Gebr);
            return antwoord;
        }

        (int, object) VerwijderDocument(Verzoek v)
        {
            if (!Bestaat("Docu", v.Pad))
                return NietGevonden("Document");
            foreach (var tabel in new[] { "Docu", "Kdoc", "Dcct" })
                Tabel(tabel).RemoveAll(r => Gelijk(r["docu_num"], v.Pad["docu_num"]));
            return (200, null);
        }

        (int, object) Push(Verzoek v)
        {
            string scherm = v.Pad["scherm"] + "/" + v.Pad["sleutel"];
            Pushes.Add(scherm);
            Console.WriteLine("Push voor {0}: {1}", v.Gebr["gebr_code"], scherm);
            return (200, null);
        }

        (int, object) VersieControle(Verzoek v)
        {
            if (!Version.TryParse(v.Pad["versie"], out var gevraagd))
                return (400, new { message = $"Ongeldig versienummer {v.Pad["versie"]}." });

            string laatste = (string)versie["latest_version"];
            int status = Vol(gevraagd) < Vol(Version.Parse((string)versie["minimum_version"])) ? 426
                : Vol(gevraagd) < Vol(Version.Parse(laatste)) ? 202
                : 200;
            string message = status == 426 ? $"Versie {gevraagd} wordt niet meer ondersteund. Installeer versie {laatste}."
                : status == 202 ? $"Versie {laatste} is beschikbaar."
                : null;
            return (status, new { message, download_url = (string)versie["download_url"], latest_version = laatste });
        }

        /// <summary>
        /// 2.1 en 2.1.0.0 zijn dezelfde versie; Version vergelijkt ontbrekende delen anders als lager.
        /// </summary>
        static Version Vol(Version v)
        {
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }
        #endregion Endpoints
    }
}
