using System.Windows;
using C1.WPF;

namespace ComponentOneDataGridPrintFailureDemo
{
    public partial class App : Application
    {
    }
}
