// Stand-in for DevExpress.XtraBars.Ribbon (ApplicationMenu, GalleryDropDown): popup menus of bar links, written from their callers in ZenvoDex.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    public class GalleryDropDown : PopupMenu
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer container) : base(container) { }
    }
}
