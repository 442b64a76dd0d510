/*
 * Home page model whose StartTime and EndTime bind from the query string; on GET, any bound that
 * is missing gets a default.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Home;

public class IndexModel : PageModel
{
    [BindProperty(SupportsGet = true)]
    public DateTime? StartTime { get; set; }

    [BindProperty(SupportsGet = true)]
    public DateTime? EndTime { get; set; }
    
    public void OnGet()
    {
        // With no query values, the range runs from today 00:00 to tomorrow 00:00. A StartTime
        // given alone still leaves EndTime at tomorrow.
        StartTime ??= DateTime.Today;
        EndTime ??= DateTime.Today.AddDays(1);
    }
}
