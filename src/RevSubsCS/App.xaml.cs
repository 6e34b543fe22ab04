using System.Windows;

namespace RevSubs
{
    public partial class App : System.Windows.Application
    {
    }
}
