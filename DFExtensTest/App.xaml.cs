using System.Windows;

namespace DFExtensTest
{
    public partial class App : Application
    {
    }
}
