/*
 * Opens a named asset; the brochure button casts its activity to this.
 */
namespace ListenCarefullyMono.AndroidApp
{
    public interface IViewPdf
    {
		void View(string assetName);
    }
}
