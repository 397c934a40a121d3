/*
 * Plain holder of settable Title, Desc and Icon string values.
 */
namespace HopNotes.Model
{
    public class CatalogVO
    {

        public string Title { get; set; }
        public string Desc { get; set; }
        public string Icon { get; set; }

    }
}
