using System.Collections.Generic;

namespace Cirrus.Core.Models;
/// <summary>
/// What every paged search sends: the page, its sort and a filter text.
/// </summary>
public class SearchPaginesRequest
{
    public int PageNumber { get; set; } = 1;
    public int PageSize { get; set; } = 20;
    public string SortColumn { get; set; }
    public bool SortDescending { get; set; }
    public string Filter { get; set; }
}

/// <summary>
/// One page of a search and the count of everything it found.
/// </summary>
public class SearchPaginesResponse<T>
{
    public List<T> Items { get; set; } = new();
    public int TotalCount { get; set; }
}
