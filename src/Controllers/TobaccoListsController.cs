/*
 * Shows other users' public tobacco lists and lets visitors filter them by list name, owner name
 * and descriptor. Search takes the posted form and redirects to Index with search set to true, so
 * the filters arrive as query-string values on a GET. Index builds a single EF query, narrows it
 * step by step, and runs it only at the final ToListAsync. Form data such as descriptors,
 * usernames and list names is loaded by separate queries into ViewBag and ViewData.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.user;
using Razor_MVC_project.Models.list;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Razor_MVC_project.Controllers
{
    public class TobaccoListsController : Controller
    {
        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;

        public TobaccoListsController(UserManager<ApplicationUser> userManager, ApplicationDbContext context)
        {
            _context = context;
            _userManager = userManager;
        }

        public async Task<IActionResult> Index(bool search, string listName, string userName, string listDescriptor)
        {
            // Lists named Have or Want are left out, as are private lists and lists with no
            // tobaccos. The includes load the owner, the blends with their brands, the likes and
            // the descriptors for the view.
            IQueryable<TobaccoList> TobaccoLists = _context.TobaccoLists.Where(t => (t.Name != "Have" && t.Name != "Want")).Include(t => t.User).Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(t => t.Brand)
                .Include(t => t.ListLikes).Include(t => t.Descriptors).ThenInclude(t => t.Descriptor).Where(t => t.Privacy == false && t.ListTobaccos.Count > 0);
            var user = await _userManager.GetUserAsync(User);
            if (user != null)
            {
                // Signed-in visitors never see their own lists.
                TobaccoLists = TobaccoLists.Where(t => t.UserId != user.Id);
            }
            var descriptorType = _context.Descriptors.Select(descriptor => descriptor.Type).Distinct().ToList();

            // A placeholder item with an empty value comes first, followed by one item per
            // distinct descriptor type.
            List<SelectListItem> descriptorSelectItems = new List<SelectListItem> { new SelectListItem { Value = "", Text = "Select a Descriptor" } };


            descriptorType.ForEach(item => {

                descriptorSelectItems.Add(new SelectListItem { Value = item, Text = item });

            });
            ViewBag.Descriptors = descriptorType;
            ViewBag.DescriptorSelectItems = descriptorSelectItems;
            foreach (var descriptorT in descriptorType)
            {
                // Each entry is keyed by the type string and holds every descriptor of that type,
                // which costs one query per type.
                ViewData[descriptorT] = _context.Descriptors.Where(item => item.Type == descriptorT).ToList();
            }
            // Filters apply only when search is true, and any null filter is skipped. The filters
            // that are set combine as AND, and the name filters match substrings, so listName
            // "Mix" matches "Burley Mix".
            if (search)
            {
                if (listDescriptor != null)
                {

                    // A list matches when any of its descriptors has the given id.
                    TobaccoLists = TobaccoLists.Include(t => t.Descriptors)
                        .Where(lists => lists.Descriptors.Select(desc => desc.Descriptor.Id).Any(desc => desc == int.Parse(listDescriptor)));
                }
                if (listName != null)
                {

                    TobaccoLists = TobaccoLists.Where(lists => lists.Name.Contains(listName));
                }
                if (userName != null)
                {

                    TobaccoLists = TobaccoLists.Where(lists => lists.User.UserName.Contains(userName));
                }
            }
            // Suggestions come from every public list, including the built-in ones and the
            // visitor's own.
            var usernames = _context.TobaccoLists.Where(t => t.Privacy == false).Include(t => t.User).Select(item => item.User.UserName).Distinct().ToList();
            ViewBag.Usernames = usernames;
            var listnames = _context.TobaccoLists.Where(t => t.Privacy == false).Select(item => item.Name).Distinct().ToList();
            ViewBag.Listnames = listnames;
            // The cap of 100 is applied after the search filters, so they search all lists.
            var tobaccoLists = await TobaccoLists.Take(100).ToListAsync();
            return View(tobaccoLists);
            
        }
        [HttpPost]
        public IActionResult Search(string listName, string userName, string listDescriptor)
        {
            // Redirecting to a GET puts the search in the URL, so the results can be refreshed
            // without reposting the form.
            return RedirectToAction("Index", new { search=true, listName = listName, userName = userName, listDescriptor = listDescriptor });
        }
    }
}
