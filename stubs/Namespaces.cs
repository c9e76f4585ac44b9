// Stand-in for the platform and for WPF: namespaces that ObvoLin.cs names in its usings and from
// which it calls nothing. src/ObvoLin.csproj compiles this file in.
namespace System.Windows.Media.Animation
{
}

namespace NinjaTrader.Cbi
{
}

namespace NinjaTrader.Data
{
}
