/*
 * Handles license activation and checks against an HTTPS license server, and keeps the result
 * across runs. Activate and Check POST the key and a hashed machine id through Call. Call accepts
 * success only when VerifyToken confirms the ECDSA P-256 signature over the returned token and
 * finds this machine's id in it; other replies map server error codes to LicenseState values. A
 * valid online result is saved, DPAPI-encrypted for the current user, with the token and signature
 * that Call left in static fields via RememberToken, so Save must follow a successful Call in the
 * same process. When the server is unreachable, CachedCheck re-verifies the stored token until its
 * Until time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using Microsoft.Win32;
 
namespace LCColor
{
    /// <summary>
    /// Result of every license operation. Allowed treats both Valid and Disabled as usable.
    /// </summary>
    internal sealed class LicenseInfo
    {
        public LicenseState State;
        public DateTime? ExpiresAt;
        /// <summary>
        /// Unix seconds; CachedCheck uses it as the offline cutoff, separate from ExpiresAt.
        /// </summary>
        public long Until;
        public string Message = "";
        public string Kind;
        public string KeyHint;    // …XXXXX (últimos dígitos, só informativo)
        public bool FromCache;

        public bool Allowed { get { return State == LicenseState.Valid || State == LicenseState.Disabled; } }
        public int DaysLeft
        {
            get
            {
                if (!ExpiresAt.HasValue) return 0;
                // Partial days round up: 1.2 days left shows 2. A past expiry or a missing one
                // shows 0.
                return Math.Max(0, (int)Math.Ceiling((ExpiresAt.Value - DateTime.Now).TotalDays));
            }
        }
    }

    // Cliente das licenças do WELROFEN Color Pro. O servidor de licenças fica atrás de
    // HTTPS + token assinado (ECDSA P-256); só a CHAVE PÚBLICA vive aqui.
    internal static class LicenseClient
    {
        public const string ServerFileName = "servidor-licencas.txt";
        public const string ServerPendingMessage =
            "O servidor de licenças do WELROFEN Color Pro ainda não está disponível. A ativação será liberada em breve.";

        // URL efetiva. Prioridade:
        //   1) servidor-licencas.txt ao lado do exe (só HTTPS, sem usuário, caminho ou query)
        //   2) URL padrão
        public static string ServerUrl()
        {
            try
            {
                // The file is only read when smaller than 4096 bytes, and the first line that is
                // not blank or a # comment decides the result.
                string f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServerFileName);
                if (File.Exists(f) && new FileInfo(f).Length < 4096)
                    foreach (string ln in File.ReadAllLines(f))
                    {
                        string l = ln.Trim();
                        if (l.Length == 0 || l.StartsWith("#")) continue;
                        Uri u;
                        // Rejects lines over 200 characters, relative or malformed URLs, user
                        // info, schemes other than https, any path besides "/", and any query;
                        // break leaves the loop, so later lines are never tried.
                        if (l.Length > 200 || !Uri.TryCreate(l, UriKind.Absolute, out u)
                            || !string.IsNullOrEmpty(u.UserInfo) || u.Scheme != Uri.UriSchemeHttps
                            || u.AbsolutePath != "/" || !string.IsNullOrEmpty(u.Query))
                            break; // URL inválida no arquivo = ignora o arquivo INTEIRO
                        return u.GetLeftPart(UriPartial.Authority);
                    }
            }
            catch { }
            // Used when the file is missing, too large, has no usable line, or cannot be read.
            return "https://licencas.example";
        }
        public static bool ServerConfigured { get { return !string.IsNullOrEmpty(ServerUrl()); } }
        public static string BuyUrl()
        {
            if (!string.IsNullOrEmpty("https://licencas.example/#planos")) return "https://licencas.example/#planos";
            string u = ServerUrl();
            return string.IsNullOrEmpty(u) ? "" : u.TrimEnd('/') + "/#planos";
        }

        // HWID da máquina: sha256 do MachineGuid (gerado na instalação do Windows).
        public static string MachineId()
        {
            string guid = null;
            try
            {
                // Opens the 64-bit registry view explicitly, so a 32-bit process reads the same
                // key a 64-bit one does.
                using (RegistryKey root = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey k = root.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                    if (k != null) guid = k.GetValue("MachineGuid") as string;
            }
            catch { }
            if (string.IsNullOrEmpty(guid))
                guid = Environment.MachineName; // fallback
            // The GUID is trimmed and lowercased before hashing, so case differences give the same
            // id. VerifyToken compares this value with the token's m field, so any change to this
            // formula invalidates every stored token.
            return Sha256Hex("WELROFEN-machine-v1|" + guid.Trim().ToLowerInvariant());
        }

        private static string Sha256Hex(string s)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(s));
                StringBuilder sb = new StringBuilder();
                // Two lowercase hex digits per byte, 64 characters for SHA-256.
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        // Ativa com a chave e guarda criptografada (DPAPI CurrentUser).
        public static LicenseInfo Activate(string key)
        {
            key = (key ?? "").Trim();
            // Keys under 20 characters are rejected without a network call; Load applies the same
            // minimum to the stored key.
            if (key.Length < 20)
                return new LicenseInfo { State = LicenseState.Invalid, Message = "Digite a chave de licença completa." };
            LicenseInfo r = Call("/api/v1/activate", key);
            // Only a Valid result is stored, and Save then takes the token that Call just
            // remembered.
            if (r.State == LicenseState.Valid) Save(key, r);
            return r;
        }

        // Valida agora com a chave guardada; se offline, usa cache do token.
        public static LicenseInfo Check()
        {
            Stored s = Load();
            if (s == null)
                return new LicenseInfo { State = LicenseState.Missing,
                    Message = ServerConfigured ? "Ative sua licença para usar os ajustes de cor."
                                               : ServerPendingMessage };

            LicenseInfo r = Call("/api/v1/validate", s.Key);
            r.KeyHint = Hint(s.Key);
            if (r.State == LicenseState.Valid)
            {
                // Refreshes the stored token and sets LastOnline to now.
                Save(s.Key, r); // atualiza token + marca online agora
                return r;
            }
            // Offline and Error fall back to the cached token; any other state means the server
            // judged the key.
            if (r.State == LicenseState.Offline || r.State == LicenseState.Error)
            {
                LicenseInfo cached = CachedCheck(s);
                if (cached != null) return cached;
                // A pending-server message is kept as is; other failures get the
                // expired-validation text.
                if (r.Message != ServerPendingMessage)
                    r.Message = "Não foi possível falar com o servidor de licenças e a última validação expirou. Conecte-se à internet.";
                return r;
            }
            // Expired, Blocked, Revoked and the like keep the key but store no token, so later
            // offline checks find no cache; LastOnline carries over from the previous file.
            Save(s.Key, null); // chave confirmada como inválida/ruim
            return r;
        }

        // Rápida, sem rede: usa a última validação até o comprovante expirar.
        public static LicenseInfo QuickCheck()
        {
            Stored s = Load();
            if (s == null)
                return new LicenseInfo { State = LicenseState.Missing,
                    Message = "Ative sua licença para usar os ajustes de cor." };
            // With no usable cache this reports Offline rather than failing, so the state shows as
            // still validating.
            return CachedCheck(s) ?? new LicenseInfo { State = LicenseState.Offline,
                Message = "Validando a licença…", KeyHint = Hint(s.Key) };
        }

        public static void Forget()
        {
            // Deleting the file removes key and token together; errors are ignored.
            try { if (File.Exists(StorePath)) File.Delete(StorePath); }
            catch { }
        }

        // Exibição no painel: …ABCDE (últimos dígitos da SUA chave).
        public static string StoredKeyHint()
        {
            Stored s = Load();
            return s == null ? null : Hint(s.Key);
        }

        private static string Hint(string key)
        {
            // Dashes and spaces are dropped and the last five characters uppercased:
            // "abcd-efgh-ijkl" becomes "…HIJKL". Fewer than five give an empty hint.
            string flat = (key ?? "").Replace("-", "").Replace(" ", "");
            return flat.Length < 5 ? "" : "…" + flat.Substring(flat.Length - 5).ToUpperInvariant();
        }

        // ----- transporte -----------------------------------------------------

        private static LicenseInfo Call(string path, string key)
        {
            string baseUrl = ServerUrl();
            if (string.IsNullOrEmpty(baseUrl))
                return new LicenseInfo { State = LicenseState.Error, Message = ServerPendingMessage };
            string url = baseUrl.TrimEnd('/') + path;
            // Refuses to send the key over anything but HTTPS.
            if (!url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return new LicenseInfo { State = LicenseState.Error,
                    Message = "Servidor de licenças sem HTTPS — configuração inválida." };
            try
            {
                // Adds TLS 1.2 to the process-wide protocol set with |=, leaving already enabled
                // protocols in place.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
 
                JavaScriptSerializer json = new JavaScriptSerializer();
                var body = Encoding.UTF8.GetBytes(json.Serialize(new Dictionary<string, object> {
                    { "key", key },
                    { "machine_id", MachineId() },
                    { "version", typeof(LicenseClient).Assembly.GetName().Version.ToString() }
                }));
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/json";
                // Ten seconds each for getting the response and for reading or writing its stream.
                req.Timeout = 10000;
                req.ReadWriteTimeout = 10000;
                req.UserAgent = "WELROFEN-Color";
                using (Stream rs = req.GetRequestStream()) rs.Write(body, 0, body.Length);

                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException wex)
                {
                    // A WebException carrying a response (4xx or 5xx) still has a JSON body to
                    // read; without one (DNS failure, timeout, TLS error) the result is Offline.
                    resp = wex.Response as HttpWebResponse;
                    if (resp == null)
                        return new LicenseInfo { State = LicenseState.Offline, Message = "Sem conexão com o servidor de licenças." };
                }

                int status = (int)resp.StatusCode;
                string text;
                using (resp) using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    text = sr.ReadToEnd();

                // A body that is not a JSON object throws or yields null, and either way the outer
                // catch reports Offline.
                Dictionary<string, object> d = json.Deserialize<Dictionary<string, object>>(text);
                // ok must be a real boolean true; a string "true" or a missing key falls through
                // to the error mapping.
                if (d.ContainsKey("ok") && d["ok"] is bool && (bool)d["ok"])
                {
                    string token = Convert.ToString(d["token"]);
                    string sig = Convert.ToString(d["sig"]);
                    LicenseInfo info = VerifyToken(token, sig);
                    if (info == null)
                        return new LicenseInfo { State = LicenseState.Error, Message = "Resposta do servidor com assinatura inválida." };
                    // Only a token that passed verification is remembered for Save.
                    RememberToken(token, sig);
                    return info;
                }

                string err = d.ContainsKey("error") ? Convert.ToString(d["error"]) : "";
                string msg = d.ContainsKey("message") ? Convert.ToString(d["message"]) : "Licença inválida.";
                LicenseInfo bad = new LicenseInfo { Message = msg };
                switch (err)
                {
                    case "vencida":
                        bad.State = LicenseState.Expired;
                        if (d.ContainsKey("expires_at"))
                            bad.ExpiresAt = FromUnix(Convert.ToInt64(d["expires_at"]));
                        break;
                    case "bloqueada": bad.State = LicenseState.Blocked; break;
                    case "revogada": bad.State = LicenseState.Revoked; break;
                    case "outro_computador": bad.State = LicenseState.OtherMachine; break;
                    case "nao_ativada": bad.State = LicenseState.NotActivated; break;
                    case "nao_encontrada":
                    case "chave_invalida": bad.State = LicenseState.Invalid; break;
                    case "muitas_requisicoes":
                    case "erro_interno": bad.State = LicenseState.Error; break;
                    default:
                        // 5xx = servidor indisponível, não chave ruim.
                        // 4xx que não reconhecemos vira Error.
                        bad.State = (status >= 500) ? LicenseState.Offline : LicenseState.Error;
                        break;
                }
                return bad;
            }
            catch (Exception ex)
            {
                // Any unexpected failure counts as no connection and includes the exception type
                // name.
                return new LicenseInfo { State = LicenseState.Offline,
                    Message = "Sem conexão com o servidor de licenças (" + ex.GetType().Name + ")." };
            }
        }

        // Confere assinatura + chave pública + máquina/prazo do comprovante.
        internal static LicenseInfo VerifyToken(string token, string sigB64)
        {
            try
            {
                // Every failure path returns null, including parse errors caught at the end.
                if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(sigB64)) return null;
                // Verifies SHA-256 over the UTF-8 token bytes against the fixed public key; the
                // signature is base64 in the concatenated r and s form that ECDsa.VerifyData takes
                // by default.
                using (ECDsa ecd = ECDsa.Create(new ECParameters
                {
                    Curve = ECCurve.NamedCurves.nistP256,
                    // X e Y são coordenadas PÚBLICAS.
                    Q = new ECPoint { X = Convert.FromBase64String("FzESqg7bYAlwR1fYJ4zAwcRWkt3rZU4/ABD0hIBJkm4="),
                                      Y = Convert.FromBase64String("BYxLxydm0nNLvxfndq/ZxN6XuHM3XmSN79pa+ezVBmA=") }
                }))
                    if (!ecd.VerifyData(Encoding.UTF8.GetBytes(token),
                            Convert.FromBase64String(sigB64), HashAlgorithmName.SHA256))
                        return null; // assinatura não confere — token adulterado
                Dictionary<string, string> f = new Dictionary<string, string>();
                string[] partsT = token.Split('|');
                // The token is "LC1" followed by key=value fields split on '|', such as
                // "LC1|m=…|exp=…|until=…|kind=…". Parts without '=' or starting with it are
                // skipped, and a repeated key keeps its last value.
                if (partsT.Length < 2 || partsT[0] != "LC1") return null;
                for (int i = 1; i < partsT.Length; i++)
                {
                    int eq = partsT[i].IndexOf('=');
                    if (eq > 0) f[partsT[i].Substring(0, eq)] = partsT[i].Substring(eq + 1);
                }
                // The token must name this machine's id exactly, so a stored file copied to
                // another PC fails here.
                if (!f.ContainsKey("m") || f["m"] != MachineId()) return null; // máquina errada
                // exp and until are Unix seconds; a missing or non-numeric one throws and is
                // caught as null.
                long exp = long.Parse(f["exp"]), until = long.Parse(f["until"]);
                return new LicenseInfo {
                    State = LicenseState.Valid,
                    ExpiresAt = FromUnix(exp),
                    Until = until,
                    Kind = f.ContainsKey("kind") ? f["kind"] : "",
                    Message = "Licença ativa."
                };
            }
            catch { return null; }
        }

        // Cache offline: restrição de tempo retorna null para revalidar online.
        private static LicenseInfo CachedCheck(Stored s)
        {
            if (string.IsNullOrEmpty(s.Token)) return null;
            LicenseInfo info = VerifyToken(s.Token, s.Sig);
            if (info == null) return null;
            // Example with LastOnline 1,000,000: now 999,600 gives 999,900, below LastOnline, so
            // the cache is rejected; now 999,800 gives 1,000,100 and passes.
            long nowU = ToUnix(DateTime.UtcNow);
            // Anti-relógio-para-trás: agora tem de ser >= última vez online (5 min de folga).
            if (nowU + 300 < s.LastOnline) return null;
            // E válido até o comprovante expirar
            if (nowU >= info.Until) return null;
            // The message shows Until in local time.
            info.FromCache = true;
            info.KeyHint = Hint(s.Key);
            info.Message = "Licença ativa (validação offline até " +
                FromUnix(info.Until).ToString("dd/MM HH:mm") + ").";
            return info;
        }

        // ----- armazenamento (DPAPI do usuário) --------------------------------

        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("WELROFEN-Color-licenca-v1");

        // Chave, token, assinatura e último online ficam em disco, criptografados
        // (DPAPI CurrentUser). O token recebido na sessão é lembrado até ser salvo.
        private static string _lastToken, _lastSig;
        /// <summary>
        /// Process-wide; holds the last verified token until Save writes it.
        /// </summary>
        internal static void RememberToken(string token, string sig) { _lastToken = token; _lastSig = sig; }

        private static string StorePath
        {
            // The file lives under ProfileStore.Root, which Save creates if missing.
            get { return Path.Combine(ProfileStore.Root, "licenca.dat"); }
        }

        private static void Save(string key, LicenseInfo info)
        {
            try
            {
                Stored prev = Load(); // preserva o último "online" de validações reprovadas
                string token = null, sig = null;
                long last = prev != null ? prev.LastOnline : 0;
                // Cached or non-valid results store no token and keep the previous LastOnline, or
                // 0 with no earlier file.
                if (info != null && info.State == LicenseState.Valid && !info.FromCache)
                {
                    token = _lastToken; sig = _lastSig;
                    last = ToUnix(DateTime.UtcNow);
                }
                // Four newline-separated fields: key, token, signature, LastOnline in Unix
                // seconds. Load splits them in this order.
                string payload = key + "\n" + (token ?? "") + "\n" + (sig ?? "") + "\n" + last;
                // DPAPI with CurrentUser scope and the fixed entropy, so only the same Windows
                // user can decrypt it. A failed write is swallowed and leaves the previous file.
                byte[] protect = ProtectedData.Protect(Encoding.UTF8.GetBytes(payload), Entropy,
                    DataProtectionScope.CurrentUser);
                Directory.CreateDirectory(ProfileStore.Root);
                File.WriteAllBytes(StorePath, protect);
            }
            catch { }
        }

        private static Stored Load()
        {
            try
            {
                if (!File.Exists(StorePath)) return null;
                string payload = Encoding.UTF8.GetString(ProtectedData.Unprotect(
                    File.ReadAllBytes(StorePath), Entropy, DataProtectionScope.CurrentUser));
                string[] p = payload.Split('\n');
                // Fewer than four fields or a key under 20 characters count as no license, and an
                // unparsable LastOnline becomes 0. A file that fails to decrypt, such as one from
                // another user, also returns null.
                if (p.Length < 4 || p[0].Length < 20) return null;
                long last; long.TryParse(p[3], out last);
                return new Stored { Key = p[0], Token = p[1], Sig = p[2], LastOnline = last };
            }
            catch { return null; }
        }

        private sealed class Stored
        {
            public string Key, Token, Sig;
            public long LastOnline;
        }

        // ----- helpers ---------------------------------------------------------

        private static DateTime FromUnix(long s)
        {
            // Converts UTC seconds to local time for display and comparisons against DateTime.Now.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(s).ToLocalTime();
        }
        private static long ToUnix(DateTime utc)
        {
            // Expects a UTC time; fractional seconds are truncated.
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
