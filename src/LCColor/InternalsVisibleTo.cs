// Os testes (tests/LCColor.Tests) enxergam os tipos internos.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("LCColor.Tests")]
