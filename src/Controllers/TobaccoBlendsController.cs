using Microsoft.AspNetCore.Mvc;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Models.user;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Repositories.utility;
using Microsoft.AspNetCore.Identity;


namespace Razor_MVC_project.Controllers
{
    public class TobaccoBlendsController : Controller
    {
        private readonly ITobaccoRepository _tobaccoSearchRepository;

        private readonly ITobaccoListRepository _tobaccoListRepository;

        private readonly ApplicationDbContext _context;

        private readonly UserManager<ApplicationUser> _userManager;

        private readonly Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper _htmlHelper;

        public TobaccoBlendsController(
            ITobaccoRepository tobaccoSearchRepository,
            ITobaccoListRepository tobaccoListRepository,
            ApplicationDbContext context,
            UserManager<ApplicationUser> userManager,
            Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper htmlHelper)
        {
            _context = context;
            _tobaccoSearchRepository = tobaccoSearchRepository;
            _tobaccoListRepository = tobaccoListRepository;
            _userManager = userManager;
            _htmlHelper = htmlHelper;
        }



        public async Task<IActionResult> Index(
            bool search,
            string searchTermName,
            string searchTermBrand,
            string searchTermBlender,
            string productionType,
            string[] tobaccoTypes, 
            string[] flavorTypes, 
            string[] retailers, 
            string blendTypeSearch,
            string cut,
            string collectionName,
            string manufacturerName,
            int[] customListItems)
        {
            IEnumerable<TobaccoBlend> tobaccoBlends;

            // For an anonymous visitor, user is null and none of the list ViewBags are set. The
            // view has to handle them being missing.
            var user = await _userManager.GetUserAsync(User);

            if (user != null)
            {
                // Filtering when tobaccoList.Name is one of the two listnames
                var validListNames = new HashSet<string> { "Want", "Have" };
                // This query is only composed here. Each of the two ToList calls below runs its
                // own database query, filtered again by list name.
                var wantAndHaveLists = _context.ListTobaccos
                    .Where(t => validListNames.Contains(t.List.Name) && t.List.UserId == user.Id);

                // The key here is lower-case "want"/"have", but MoreTobaccoCards sets
                // "Want"/"Have". The full view and the _MoreList partial each read the casing set
                // for them, so renaming one breaks the highlighting in that view only.
                ViewBag.want = wantAndHaveLists.Where(t => t.List.Name == "Want").Select(t => t.TobaccoId).ToList();
                ViewBag.have = wantAndHaveLists.Where(t => t.List.Name == "Have").Select(t => t.TobaccoId).ToList();

                 
                // Want and Have are excluded because they are the built-in lists shown separately.
                // Distinct guards against duplicate list names for one user.
                ViewBag.userlists = _context.TobaccoLists
                   .Where(b => b.UserId == user.Id && b.Name != "Want" && b.Name != "Have")
                   .Select(t => t.Name)
                   .Distinct()
                   .ToArray();
            }
            //default
            ViewBag.searchTerm = " ";
           
            if (search)
            {
                // A collection link carries only the collection and brand. Every other filter is
                // ignored, and no Query is put in ViewBag, so the view has none for paging.
                if (collectionName != null) 
                {
                    ViewBag.collectionName = collectionName;
                    ViewBag.brandName = searchTermBrand;
                    // returns tobaccos with a populated query class.
                    tobaccoBlends = _tobaccoSearchRepository.GetSpecificTobaccos(collectionName, searchTermBrand);
                }
                else
                {
                    // for the more list i need to construct a new class from the viewbags so that the parameter that is being handed over after a click on the
                    // more button is passed in an analogue way to the index action
                    Query Query = new Query(searchTermName, searchTermBrand, searchTermBlender, productionType, tobaccoTypes, flavorTypes, retailers, blendTypeSearch, cut, collectionName, manufacturerName);

                    // MVC binds an absent array parameter to an empty array rather than null in
                    // most cases. So this branch can run with no selected ids and Concat adds
                    // nothing.
                    if (customListItems != null)
                    {
                        Query.CustomListItems = customListItems;
                        //returns tobcco with selected Ids
                        var tobaccosWithIds = _tobaccoSearchRepository.GetSelectedTobaccos(customListItems);
                        ViewBag.Query = Query;
                        // returns tobaccos with a populated query class.
                        var tobaccosWithPopulatedQueryClass = _tobaccoSearchRepository.GetSpecificTobaccos(Query);
                        // Concatenation of the Tobaccos
                        tobaccoBlends = tobaccosWithIds.Concat(tobaccosWithPopulatedQueryClass);
                    }
                    else
                    {
                        // for the more list i need to construct a new class from the viewbags so that the parameter that is being handed over after a click on the
                        // more button is passed in an analogue way to the index action
                        ViewBag.Query = Query;

                        // returns tobaccos with a populated query class.
                        tobaccoBlends = _tobaccoSearchRepository.GetSpecificTobaccos(Query);

                    }
                    
                }
                
            }
            else
            {

                tobaccoBlends = _tobaccoSearchRepository.GetDefaultTobaccos();

                // for the more list i need to construct a new class from the viewbags so that the parameter that is being handed over after a click on the
                // more button is passed in an analogue way to the index action
                Query Query = new Query
                {
                    ProductionType = "available_with_retailer",  
                };
                ViewBag.Query = Query;

            }

            // Materialising here makes the repository queries, and any concatenation, run once
            // before the view enumerates them.
            return View(tobaccoBlends.ToList());
        }


        /// <summary>
        /// This follows the post-redirect-get pattern. The filters travel as query-string values,
        /// so a refresh or a shared link repeats the search. Setting search=true marks the request
        /// as a real search, even when every filter is empty.
        /// </summary>
        [HttpPost]
        public IActionResult Search(string searchTermName,string searchTermBrand, string searchTermBlender, string productionType, string[] tobaccoTypes, string[] flavorTypes, string[] retailers, string blendTypeSearch, string cut, string collectionName, string manufacturerName, int[] customListItems)
        {
            // parameter search had to be added because redirecttoaction doesnt pass the search variable even when the view redirect is on button click.
            // changed so that it passes even the filter terms. So that there is a difference when you have clicked the search button or not and empty all the filters
            // if search is false
            return RedirectToAction("Index", new
            {
                search = true,
                searchTermName = searchTermName,
                searchTermBrand = searchTermBrand,
                searchTermBlender = searchTermBlender,
                productionType = productionType,
                tobaccoTypes = tobaccoTypes,
                flavorTypes = flavorTypes,
                retailers = retailers,
                blendTypeSearch = blendTypeSearch,
                cut = cut,
                collectionName = collectionName,
                manufacturerName = manufacturerName,
                customListItems = customListItems
            });
        }


        // POST: AddToDefaultList
        [HttpPost]
        public async Task<IActionResult> AddToDefaultList(int tobaccoId, string listName)
        {
            
            
            var user = await _userManager.GetUserAsync(User);
            if (user == null)
            {
                // Adding to lists requires a signed-in user. A request without one gets 401 before
                // any repository call.
                return Unauthorized();
            }
            OperationResult result = await _tobaccoListRepository.AddToList(listName, tobaccoId, user);

            if (result.Success) {
                 
                return Ok(result.Message);
            }
            else
            {
                // The repository's message is sent back as the body in both cases, so the client
                // can show it directly.
                return BadRequest(result.Message);
            }
        }

        [HttpPost]
        public async Task<IActionResult> AddToCustomList(int[] tobaccoIds, string listName)
        {
            var user = await _userManager.GetUserAsync(User);
            if (user == null)
            {
                return Unauthorized();
            }
            // This is the overload that takes several ids, so one request can add many blends to a
            // named list.
            OperationResult result = await _tobaccoListRepository.AddToList(listName, tobaccoIds, user);

            if (result.Success)
            {
                return Ok(result.Message);
            }
            else
            {
                return BadRequest(result.Message);
            }
        }

        // GET: Details
        public async Task<IActionResult> Details(string id) 
        {
            // A null DbSet is checked as a guard. The blend itself is loaded through the
            // repository, not the context.
            if (id == null || _context.TobaccoBlends == null)
            {
                return NotFound();
            }
            // Only the text after the last underscore is parsed, so an id like "some-name_42"
            // resolves to 42 and a bare "42" also works. A value whose last part isn't an integer
            // makes int.Parse throw rather than return NotFound.
            var Id = int.Parse(id.Split("_").Last());
            var tobaccoBlend = _tobaccoSearchRepository.GetOneTobacco(Id);
            if (tobaccoBlend == null)
            {
                return NotFound();
            }
            var user = await _userManager.GetUserAsync(User);
            if (user != null)
            {
  
                //Test if element is in List
                ViewBag.InWant = _context.ListTobaccos.Any(t => (t.List.Name == "Want") && (t.List.UserId == user.Id) && (t.TobaccoId == Id));
                 

                ViewBag.InHave = _context.ListTobaccos.Any(t => (t.List.Name == "Have") && (t.List.UserId == user.Id) && (t.TobaccoId == Id));
            }
            
            return View(tobaccoBlend);
        }


        // GET the next entries in the tobaccoblend database table
        public async Task<IActionResult> MoreTobaccoCards(
            string searchTermName,
            string searchTermBrand,
            string searchTermBlender,
            string productionType,
            string[] tobaccoTypes,
            string[] flavorTypes,
            string[] retailers,
            string blendTypeSearch,
            string cut,
            string collectionName,
            string manufacturerName,
            int offset)
        {
            Query Query = new Query(searchTermName, searchTermBrand, searchTermBlender, productionType, tobaccoTypes, flavorTypes, retailers, blendTypeSearch, cut, collectionName, manufacturerName);
            // The offset is the only thing that separates this request from the original search.
            // The other filters must match what Index received, or the next page will come from a
            // different result set.
            Query.Offset = offset;
            var AdditionalTobaccos = _tobaccoSearchRepository.GetSpecificTobaccos(Query).ToList();
            var user = await _userManager.GetUserAsync(User);

            if (user != null)
            {
                // Filtering when tobaccoList.Name is one of the two listnames
                var validListNames = new HashSet<string> { "Want", "Have" };
                var wantAndHaveLists = _context.ListTobaccos
                    .Where(t => validListNames.Contains(t.List.Name) && t.List.UserId == user.Id);

                // The casing differs from Index ("want"/"have"). The _MoreList partial reads these
                // exact keys.
                ViewBag.Want = wantAndHaveLists.Where(t => t.List.Name == "Want").Select(t => t.TobaccoId).ToList();
                ViewBag.Have = wantAndHaveLists.Where(t => t.List.Name == "Have").Select(t => t.TobaccoId).ToList();
            }


            return PartialView("SearchPartials/_MoreList", AdditionalTobaccos);
        }



        

    }
}
