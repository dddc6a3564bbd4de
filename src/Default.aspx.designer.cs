namespace AspGrid
{
    public partial class _Default
    {
        protected global::Syncfusion.JavaScript.Web.Button ButtonNormal;

        protected global::Syncfusion.JavaScript.Web.Grid OrdersGrid;
    }
}
