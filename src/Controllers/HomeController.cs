/*
 * Serves the site's home pages and an XML sitemap. Most actions only render their view. Index
 * fills ViewBag and ViewData with a descriptor drop-down and a term list for each descriptor.
 * NewPage hands a fixed string array to its view as the model. The sitemap action reads blend ids
 * and names through the injected ApplicationDbContext and streams XML straight into the response
 * body.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Diagnostics;
using Razor_MVC_project.Models;
using Razor_MVC_project.Data;
using System.Xml;
using Microsoft.EntityFrameworkCore;

namespace Razor_MVC_project.Controllers;

public class HomeController : Controller
{
    private readonly ILogger<HomeController> _logger;
    private readonly ApplicationDbContext _context;

    private string[] hello = new string[] {"hello", "goodbye", "how you doing"};
    /// <summary>
    /// Passed as the model to the NewPage view.
    /// </summary>
    private string[] yello = new string[] {"yello", "yoodbye", "yow you yoing"};

    public HomeController(ILogger<HomeController> logger, ApplicationDbContext context)
    {
        _logger = logger;
        _context = context;
    }

    public IActionResult DooDaa(){
        return View();
    }

    public IActionResult Index()
    {
        List<string> descriptors = new(){"tobacco varieties", "added flavors"};
        // The placeholder has an empty Value, so it comes first in the drop-down and stands for no
        // selection.
        List<SelectListItem> descriptorSelectItems = new(){new SelectListItem{Value = "", Text = "Select a Descriptor"}};

        descriptors.ForEach(item => {
            descriptorSelectItems.Add(
                new SelectListItem{
                    Value = item,
                    Text = item
                });
        });


        ViewBag.Descriptors = descriptors;
        ViewBag.DescriptorSelectItems = descriptorSelectItems;

        // These keys are the same strings as the descriptor values above, so a view can fetch the
        // term list for the chosen descriptor by its value. Renaming either side breaks that
        // match.
        ViewData["tobacco varieties"] = new List<string>{"virginia","burley","perique", "latakia"};
        ViewData["added flavors"] = new List<string>{"mint","maple","whiskey", "floral essences"};

        return View();
    }

    public IActionResult Privacy(){
        return View();
    }

    public IActionResult NewPage()
    {
        return View(yello);
    }

    public IActionResult Contactme()
    {
        return View();
    }

    /// <summary>
    /// Caching is turned off so each error page shows the id of the current request.
    /// Activity.Current's id is used when there is one, otherwise the request's trace identifier.
    /// </summary>
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public IActionResult Error()
    {
        return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
    }

    /// <summary>
    /// Returns a bare Task and writes to Response.Body itself, so no view or action result is
    /// produced. The content type is set before any bytes are written.
    /// </summary>
    [HttpGet]
    [Route("/sitemap.xml")]
    public async Task SitemapXmlRoot()
    {
        string host = Request.Scheme + "://" + Request.Host;
        Response.Headers["Content-Type"] = "application/xml";

        var stream = Response.Body;
        // Async = true is needed for the writer's Async methods. Disposing the writer at the end
        // of the block flushes the XML into the response.
        await using (var xml = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Async = true }))
        {
            await xml.WriteStartDocumentAsync();
            await xml.WriteStartElementAsync(null, "urlset", "http://www.sitemaps.org/schemas/sitemap/0.9");

            // Add your static URLs here
            await xml.WriteStartElementAsync(null, "url", null);
            await xml.WriteElementStringAsync(null, "loc", null, host);
            await xml.WriteEndElementAsync();

            await xml.WriteStartElementAsync(null, "url", null);
            await xml.WriteElementStringAsync(null, "loc", null, host + "/TobaccoLists");
            await xml.WriteEndElementAsync();

            await xml.WriteStartElementAsync(null, "url", null);
            await xml.WriteElementStringAsync(null, "loc", null, host + "/TobaccoBlends");
            await xml.WriteEndElementAsync();

            // Add dynamic URLs from your database
            var tobaccoBlends = await _context.TobaccoBlends
            .Select(tb => new Tuple<int, string>(tb.Id, tb.Name)).ToListAsync();
            
            // Each blend gives a Details URL made from its name, with spaces turned into
            // underscores, and its id appended. For example, name "Old Gowrie" with id 7 gives
            // host/TobaccoBlends/Details/Old_Gowrie_7.
            foreach (var (id, name) in tobaccoBlends)
            {
                await xml.WriteStartElementAsync(null, "url", null);
                await xml.WriteElementStringAsync(null, "loc", null, $"{host}/TobaccoBlends/Details/{name.Replace(" ", "_")}_{id}");
                await xml.WriteEndElementAsync();
            }

            // Closes urlset, so every url element must be written before this line.
            await xml.WriteEndElementAsync();
        }
    }


}
