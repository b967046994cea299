using System.Threading;

namespace LCColor
{
    // Sinal entre a abertura (thread própria) e o Main: a janela principal pode aparecer.
    internal static class Splash
    {
        public static readonly ManualResetEvent HandOff = new ManualResetEvent(false);
    }
}
