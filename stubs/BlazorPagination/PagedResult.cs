// Stand-in for the PagedResult<T> of the pagination package (not served here): one page of rows and its place among the pages.
namespace BlazorPagination
{
    public class PagedResult<T>
    {
        public int CurrentPage { get; set; }
        public int PageCount { get; set; }
        public int PageSize { get; set; }
        public int RowCount { get; set; }
        public T[] Results { get; set; }
    }
}
