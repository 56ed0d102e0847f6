using System.Windows;

namespace ACTS
{
    public partial class App : Application
    {
    }
}
