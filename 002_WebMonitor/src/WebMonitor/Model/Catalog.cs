namespace WebMonitor.Model
{
    public class Catalog
    {
        public int Id { get; set; }
        public string CatalogName { get; set; }
    }
}
