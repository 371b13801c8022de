// Stand-in backend: a plain in-memory replacement for the tenants, demat and static files
// backends, their claims services, the gateway's /claims routes and sign-in, so that the
// library, its example and its tests have something to call. It is not the real backend.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Cirrus.Core;
using Cirrus.Core.Models;
using Microsoft.AspNetCore.Builder;

namespace Cirrus.Stubs.Backend;

public static class StandInBackend
{
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>
    /// Builds the stand-in with its routes; settings come from appsettings.json beside the binary
    /// and from the arguments (--urls, --Journal=..., ...).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        app.MapTenants();
        app.MapDemat();
        app.MapStaticFiles();
        app.MapClaims();
        return app;
    }

    public static HttpBackendApiResult<object> Ok(object data) => new() { success = true, data = data };

    public static HttpBackendApiResult<object> Fail(string message) => new() { message = message };

    /// <summary>
    /// Stores what make builds from a new id and answers it.
    /// </summary>
    public static HttpBackendApiResult<object> Add<T>(ConcurrentDictionary<Guid, T> store, Func<Guid, T> make)
    {
        var id = Guid.NewGuid();
        return Ok(store[id] = make(id));
    }

    /// <summary>
    /// Answers act's result on the stored entity, or success: false for an unknown id.
    /// </summary>
    public static HttpBackendApiResult<object> With<T>(ConcurrentDictionary<Guid, T> store, Guid id, Func<T, object> act)
        => store.TryGetValue(id, out var entity) ? Ok(act(entity)) : Fail($"{typeof(T).Name} {id}: unknown id");

    /// <summary>
    /// Keeps the items whose text holds the filter, sorts them on the property SortColumn names,
    /// and answers the asked page.
    /// </summary>
    public static SearchPaginesResponse<T> Page<T>(IEnumerable<T> items, SearchPaginesRequest request, Func<T, string> text)
    {
        var found = items.Where(i => string.IsNullOrEmpty(request.Filter) || (text(i) ?? "").Contains(request.Filter, StringComparison.OrdinalIgnoreCase));
        var column = typeof(T).GetProperty(request.SortColumn ?? "");
        if (column != null)
        {
            found = request.SortDescending ? found.OrderByDescending(i => column.GetValue(i)) : found.OrderBy(i => column.GetValue(i));
        }
        var list = found.ToList();
        return new() { TotalCount = list.Count, Items = list.Skip((request.PageNumber - 1) * request.PageSize).Take(request.PageSize).ToList() };
    }
}
