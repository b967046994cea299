using System.Security.Cryptography;

namespace LCColor
{
    // ===================================================================== VENDA

    internal static class LicenseConfig
    {
        /// <summary>
        /// Compile-time constants, so branches testing them are fixed when the program is built.
        /// </summary>
        public const bool Enabled = true;

        public const bool DevBuild = false;

        // Endereço do serviço de licenças.
        public const string ServerUrl = "https://licencas.example";

        // Chave pública de verificação de assinatura: coordenadas X e Y em base64.
        public const string PublicKeyX = "FzESqg7bYAlwR1fYJ4zAwcRWkt3rZU4/ABD0hIBJkm4=";
        /// <summary>
        /// Both coordinates together form the public key used to check signatures.
        /// </summary>
        public const string PublicKeyY = "BYxLxydm0nNLvxfndq/ZxN6XuHM3XmSN79pa+ezVBmA=";

        // Página onde o cliente compra.
        public const string BuyUrl = "https://licencas.example/#planos";
    }

    /// <summary>
    /// Disabled is the first member and therefore the default value; the others are the outcomes a
    /// licence check can report.
    /// </summary>
    internal enum LicenseState
    {
        Disabled,
        Valid,
        Missing,
        Expired,
        Blocked,
        Revoked,
        OtherMachine,
        NotActivated,
        Invalid,
        Offline,
        Error,
    }
}
