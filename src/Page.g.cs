// The part of Page that the build generates from Page.xaml.
using System.Windows.Controls;

namespace SLAlbum
{
    public partial class Page
    {
        internal TextBlock txtTitle;
    }
}
