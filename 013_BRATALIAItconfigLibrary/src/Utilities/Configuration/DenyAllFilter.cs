namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// DenyAllFilter is a class that abstracts a log4net DenyAllFilter
    /// </summary>
    internal class DenyAllFilter : Filter
    {
        public DenyAllFilter()
        {
            // Its only state is the type tag.
            FilterType = FilterType.DenyAllFilter;
        }
    }
}
