/*
 * Serves the signed-in user's tobacco lists and other accounts' public list pages through MVC
 * actions, using Identity's UserManager, the EF Core context and the list repository. The
 * list-page actions load a list, and for the "Want" and "Have" lists they build filter-form
 * options from its entries. When the search flag is set, they narrow the entries in memory before
 * rendering. The POST search actions only redirect back to those pages with the form values and
 * search=true. The rest create, delete, reorder and trim lists, and toggle one like or dislike row
 * per user and list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Repositories.utility;
using Microsoft.AspNetCore.Html;
using Microsoft.Extensions.Caching.Memory;
using Razor_MVC_project.Models.list;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Models.user;


namespace Razor_MVC_project.Controllers
{
    public class UserController : Controller
    {
        private readonly UserManager<ApplicationUser> _userManager;
        private readonly ApplicationDbContext _context;
        private readonly ITobaccoListRepository _tobaccoListRepository;

        public UserController(UserManager<ApplicationUser> userManager,ApplicationDbContext context, ITobaccoListRepository tobaccoListRepository)
        {
            _context = context;
            _userManager = userManager;
            _tobaccoListRepository = tobaccoListRepository;
        }
        /// <summary>
        /// Loads every list owned by the signed-in user, with its entries, into ViewBag.Lists; the
        /// user entity itself is the view model.
        /// </summary>
        [Authorize]
        public async Task<IActionResult> Index()
        {
            var user = await _userManager.GetUserAsync(User);
            // The projection copies each list into a new TobaccoList so ListTobaccos comes back
            // filled. The UserId filter after Select still limits the result to the current user's
            // lists.
            ViewBag.Lists = await _context.TobaccoLists.Include(tb => tb.ListTobaccos)
                .Select(t => new TobaccoList
                {
                    Id = t.Id,
                    UserId = t.UserId,
                    Name = t.Name,
                    Type = t.Type,
                    Description = t.Description,
                    Privacy = t.Privacy,
                    Length = t.Length,
                    ListTobaccos = t.ListTobaccos.ToList()
                }).Where(t => t.UserId == user.Id).ToListAsync();
            return View(user);
        }

        /// <summary>
        /// Echoes the account name segment back as the plain string response body.
        /// </summary>
        [HttpGet("user/accounts/{accountName}")]
        public string Accounts(string accountName)
        {
            return (accountName);
        }
        /// <summary>
        /// Shows any account's list addressed by account name and list name; unlike the other Lists
        /// overload it has no Authorize attribute. The filter parameters arrive from the query
        /// string that SearchOtherList redirects to.
        /// </summary>
        [HttpGet("user/accounts/{accountName}/lists/{listName}")]
        public async Task<IActionResult> Lists(string accountName, string listName, bool search, string searchTermName, string searchTermBrand, string searchTermBlender,
            string[] tobaccoTypes, string[] flavorTypes, string[] retailers, string blendTypeSearch, string cut)
        {
            // Either route segment missing means there is nothing to look up, so the request gets
            // a 404 before any data access.
            if (accountName == null || listName == null)
            {
                return NotFound();
            }
            // A null result, for an unknown account or list name, also ends in 404.
            var tobaccoList = await _tobaccoListRepository.GetListTobaccoWithUserName(accountName, listName);

            if (tobaccoList == null)
            {
                return NotFound();
            }



            ViewBag.ListId = listName;
            // Only the two list names "Want" and "Have" get the searchable DefaultLists page.
            // Every other list renders as a plain or ordered list with no filtering.
            if (listName == "Want" || listName == "Have")
            {
                // The option sets are taken from all entries before any search filter runs, so the
                // form keeps offering every value in the list even after the results are narrowed.
                // The HashSet drops duplicates.
                var Tastes = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.BlendType));

                var Cuts = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Cut));

                var Names = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Name));

                var Brands = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Brand.Name));

                var Blenders = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Blender.Name));

                // Variety and flavor names are flattened across all blends and de-duplicated into
                // arrays for the form's include and exclude choices.
                var TobaccoTypes = tobaccoList.ListTobaccos.SelectMany(t => t.TobaccoBlend.TobaccoBlendCompositions).Select(tb => tb.TobaccoVariety.Name).Distinct().ToArray();

                var FlavorTypes = tobaccoList.ListTobaccos.SelectMany(t => t.TobaccoBlend.TobaccoAddedFlavors).Select(tb => tb.AddedFlavor.Name).Distinct().ToArray();

                var FormInformation = new Repositories.utility.FrontEndClasses.FormInformation(Tastes, Cuts, Names, Brands, Blenders, TobaccoTypes, FlavorTypes, null);
                // The search only runs when the request carries search=true, which the POST search
                // actions always set; without it the whole list is shown.
                if (search)
                {
                    var includedtypestobacco = new List<string>();
                    var unincludedtypestobacco = new List<string>();
                    // Each entry's first character picks its bucket: "+X" adds X to the required
                    // list and "-Y" adds Y to the excluded list. An entry starting with any other
                    // character is ignored.
                    foreach (var s in tobaccoTypes)
                    {
                        if (s[0] == '-')
                        {
                            unincludedtypestobacco.Add(s.Substring(1, s.Length - 1));

                        }
                        else if (s[0] == '+')
                        {
                            includedtypestobacco.Add(s.Substring(1, s.Length - 1));
                        }
                    }
                    var includedtypesflavors = new List<string>();
                    var unincludedtypesflavors = new List<string>();
                    foreach (var s in flavorTypes)
                    {
                        if (s[0] == '-')
                        {
                            unincludedtypesflavors.Add(s.Substring(1, s.Length - 1));

                        }
                        else if (s[0] == '+')
                        {
                            includedtypesflavors.Add(s.Substring(1, s.Length - 1));
                        }
                    }
                    // Each Where keeps a blend only if it passes one rule. It must contain every
                    // required variety and no excluded one, and be sold by every requested
                    // retailer. The same include and exclude rules apply to flavors. A null text
                    // term or exact-match field skips that rule. For example, "+X" with "-Y" keeps
                    // a blend made of X and Z but drops one made of X and Y. Name matches either
                    // the blend name or its collection name. Text matching uses in-memory
                    // string.Contains, which is case-sensitive.
                    tobaccoList.ListTobaccos = tobaccoList.ListTobaccos.Where(b =>
                    b.TobaccoBlend.TobaccoBlendCompositions.Count(t => includedtypestobacco.Contains(t.TobaccoVariety.Name)) == includedtypestobacco.Count ||
                    includedtypestobacco.Count == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoBlendCompositions.All(t => !unincludedtypestobacco.Contains(t.TobaccoVariety.Name))).Where(b =>
                    b.TobaccoBlend.TobaccoRetailers.Where(t => retailers.Contains(t.Retailer.Name)).Count() == retailers.Length || retailers.Length == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoAddedFlavors.Count(t => includedtypesflavors.Contains(t.AddedFlavor.Name)) == includedtypesflavors.Count || includedtypesflavors.Count == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoAddedFlavors.All(t => !unincludedtypesflavors.Contains(t.AddedFlavor.Name))).Where(b =>
                    (searchTermName == null || b.TobaccoBlend.Name.Contains(searchTermName) || b.TobaccoBlend.Collection.Name.Contains(searchTermName))).Where(b =>
                    searchTermBrand == null || b.TobaccoBlend.Brand.Name.Contains(searchTermBrand)).Where(b =>
                    (searchTermBlender == null || b.TobaccoBlend.Blender.Name.Contains(searchTermBlender))).Where(b =>
                     blendTypeSearch == null || b.TobaccoBlend.BlendType == blendTypeSearch).Where(b =>
                     cut == null || b.TobaccoBlend.Cut == cut).ToList();
                }

                // The filtered list and the unfiltered form options are passed together in one
                // PageInformation model.
                return View("DefaultLists", new Repositories.utility.FrontEndClasses.PageInformation(tobaccoList, FormInformation));
            }
            else
            {
                // Ordered lists are sorted by each entry's Order value ascending before rendering;
                // unordered lists keep the sequence they were loaded in.
                if (tobaccoList.Type == ListType.ordered)
                {
                    tobaccoList.ListTobaccos = tobaccoList.ListTobaccos.OrderBy(tb => tb.Order).ToList();
                    return View("OrderedLists", tobaccoList);
                }
                else
                {
                    return View("Lists", tobaccoList);
                }
            }
        }

        /// <summary>
        /// Same page as the public Lists action, but for the signed-in user's own list, found by
        /// its name in id; the search rules below repeat the public version and must be changed
        /// together.
        /// </summary>
        [Authorize]
        public async Task<IActionResult> Lists(string id, bool search, string searchTermName, string searchTermBrand, string searchTermBlender,
            string[] tobaccoTypes, string[] flavorTypes, string[] retailers, string blendTypeSearch, string cut)
        {
            // A missing list name, or a context without the TobaccoLists set, returns 404 before
            // the user is resolved.
            if (id == null || _context.TobaccoLists == null)
            {
                return NotFound();
            }

            var user = await _userManager.GetUserAsync(User);
            // A request whose principal does not map to a stored user gets 401 rather than a
            // lookup.
            if (user == null)
            {
                return Unauthorized();
            }

            // The list is looked up by the user's id and the list name. A null result, for a name
            // the user does not own, becomes 404.
            var tobaccoList = await _tobaccoListRepository.GetListTobacco(user.Id, id);

            if (tobaccoList == null)
            {
                return NotFound();
            }



            // The view receives the list name, not a numeric id, as ListId.
            ViewBag.ListId = id;
            if (id == "Want" || id == "Have")
            {
                var Tastes = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.BlendType));

                var Cuts = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Cut));

                var Names = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Name));

                var Brands = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Brand.Name));

                var Blenders = new HashSet<string>(
                tobaccoList.ListTobaccos.Select(t => t.TobaccoBlend.Blender.Name));

                var TobaccoTypes = tobaccoList.ListTobaccos.SelectMany(t => t.TobaccoBlend.TobaccoBlendCompositions).Select(tb => tb.TobaccoVariety.Name).Distinct().ToArray();

                var FlavorTypes = tobaccoList.ListTobaccos.SelectMany(t => t.TobaccoBlend.TobaccoAddedFlavors).Select(tb => tb.AddedFlavor.Name).Distinct().ToArray();

                var FormInformation = new Repositories.utility.FrontEndClasses.FormInformation(Tastes, Cuts, Names, Brands, Blenders, TobaccoTypes, FlavorTypes, null);
                // Filtering follows exactly the same prefix and per-field rules as the public
                // action above.
                if (search)
                {
                    var includedtypestobacco = new List<string>();
                    var unincludedtypestobacco = new List<string>();
                    foreach (var s in tobaccoTypes)
                    {
                        if (s[0] == '-')
                        {
                            unincludedtypestobacco.Add(s.Substring(1, s.Length - 1));

                        }
                        else if (s[0] == '+')
                        {
                            includedtypestobacco.Add(s.Substring(1, s.Length - 1));
                        }
                    }
                    var includedtypesflavors = new List<string>();
                    var unincludedtypesflavors = new List<string>();
                    foreach (var s in flavorTypes)
                    {
                        if (s[0] == '-')
                        {
                            unincludedtypesflavors.Add(s.Substring(1, s.Length - 1));

                        }
                        else if (s[0] == '+')
                        {
                            includedtypesflavors.Add(s.Substring(1, s.Length - 1));
                        }
                    }
                    tobaccoList.ListTobaccos = tobaccoList.ListTobaccos.Where(b =>
                    b.TobaccoBlend.TobaccoBlendCompositions.Count(t => includedtypestobacco.Contains(t.TobaccoVariety.Name)) == includedtypestobacco.Count ||
                    includedtypestobacco.Count == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoBlendCompositions.All(t => !unincludedtypestobacco.Contains(t.TobaccoVariety.Name))).Where(b =>
                    b.TobaccoBlend.TobaccoRetailers.Where(t => retailers.Contains(t.Retailer.Name)).Count() == retailers.Length || retailers.Length == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoAddedFlavors.Count(t => includedtypesflavors.Contains(t.AddedFlavor.Name)) == includedtypesflavors.Count || includedtypesflavors.Count == 0
                    ).Where(b =>
                    b.TobaccoBlend.TobaccoAddedFlavors.All(t => !unincludedtypesflavors.Contains(t.AddedFlavor.Name))).Where(b =>
                    (searchTermName == null || b.TobaccoBlend.Name.Contains(searchTermName) || b.TobaccoBlend.Collection.Name.Contains(searchTermName))).Where(b =>
                    searchTermBrand == null || b.TobaccoBlend.Brand.Name.Contains(searchTermBrand)).Where(b =>
                    (searchTermBlender == null || b.TobaccoBlend.Blender.Name.Contains(searchTermBlender))).Where(b =>
                     blendTypeSearch == null || b.TobaccoBlend.BlendType == blendTypeSearch).Where(b =>
                     cut == null || b.TobaccoBlend.Cut == cut).ToList();


                }
                // Form options built before filtering go out next to the narrowed list.
                return View("DefaultLists", new Repositories.utility.FrontEndClasses.PageInformation(tobaccoList, FormInformation));
            }
            else
            {
                if (tobaccoList.Type == ListType.ordered)
                {
                    tobaccoList.ListTobaccos = tobaccoList.ListTobaccos.OrderBy(tb => tb.Order).ToList();
                    return View("OrderedLists", tobaccoList);
                }
                else
                {
                    return View("Lists", tobaccoList);
                }
            }
        }
        /// <summary>
        /// Turns the posted search form into a redirect to the user's own Lists action. The list
        /// name becomes id and search=true is added, so the filtered page is reached through a GET
        /// with the criteria in its URL.
        /// </summary>
        [HttpPost]
        [Route("User/Lists/Search")]
        public IActionResult Search(string listName, string searchTermName, string searchTermBrand, string searchTermBlender, string[] tobaccoTypes, string[] flavorTypes,
            string[] retailers, string blendTypeSearch, string cut)
        {
            return RedirectToAction("Lists", new { id = listName, search = true, searchTermName, searchTermBrand, searchTermBlender, tobaccoTypes, flavorTypes, retailers, blendTypeSearch, cut });
        }

        /// <summary>
        /// Redirect counterpart for another account's list; accountName and listName match the
        /// segments of the public list route, so the same Lists action picks up the criteria.
        /// </summary>
        [HttpPost]
        [Route("user/accounts/{accountName}/lists/{listName}/Search")]
        public IActionResult SearchOtherList(string listName, string accountName, string searchTermName, string searchTermBrand, string searchTermBlender, string[] tobaccoTypes, string[] flavorTypes,
            string[] retailers, string blendTypeSearch, string cut)
        {
            return RedirectToAction("Lists", new { search = true, accountName, listName, searchTermName, searchTermBrand, searchTermBlender, tobaccoTypes, flavorTypes, retailers, blendTypeSearch, cut });
        }

        /// <summary>
        /// Builds the create-list form with two choices: the list type, taken from the ListType
        /// values, and the descriptors grouped by type.
        /// </summary>
        [Authorize]
        [Route("User/Lists/Create")]
        public async Task<IActionResult> CreateList()
        {
            // The signed-in user goes to the view through ViewBag.User; the form itself has no
            // model.
            ViewBag.User = await _userManager.GetUserAsync(User);
            List<SelectListItem> typeSelectListItems = new List<SelectListItem> {
            new SelectListItem()
            {
                Value = ListType.unordered.ToString(),
                Text = ListType.unordered.ToString()

            },
                new SelectListItem()
                {
                Value = ListType.ordered.ToString(),
                Text = ListType.ordered.ToString()
                }
};
            ViewBag.Types = new SelectList(typeSelectListItems, "Value", "Text");
            // Each distinct descriptor type becomes one option in the descriptor drop-down, after
            // a placeholder whose empty value means no descriptor chosen.
            List<string> Descriptors = _context.Descriptors.Select(descriptor => descriptor.Type).Distinct().ToList();

            List<SelectListItem> descriptorTypes = new List<SelectListItem> {
            new SelectListItem()
            {
                Value = "",
                Text = "Select a Descriptor"

            }
};
            Descriptors.ForEach(item => { descriptorTypes.Add(new SelectListItem { Value = item, Text = item }); });

            ViewBag.Descriptors = Descriptors;
            ViewBag.DescriptorSelectItems = descriptorTypes;
            // For each type, ViewData keyed by that type's name holds all descriptors of that
            // type, one query per type, so the view can show the matching choices.
            foreach (var descriptor in Descriptors)
            {
                ViewData[descriptor] = _context.Descriptors.Where(item => item.Type == descriptor).ToList();
            }
            return View();
        }
        [HttpPost]
        [Authorize]
        [ValidateAntiForgeryToken]
        [Route("User/Lists/Create")]
        public async Task<IActionResult> CreateList([Bind("UserId,Name,Type,Privacy,Length,Description")] TobaccoList tobaccoList, int? firstDescriptor, int? secondDescriptor)
        {
            var user = await _userManager.GetUserAsync(User);
            // UserId is bound from the form but always replaced with the signed-in user's id, so a
            // list is only created for the caller.
            tobaccoList.UserId = user.Id;
            var numberoferrors = 0;
            // Length must be within 3 to 10 inclusive; 2 or 11 each add a model error.
            if (tobaccoList.Length > 10 || tobaccoList.Length < 3)
            {
                numberoferrors += 1;
                ModelState.AddModelError("Length", "list needs to be between 3 and 10 in length");
            }
            // Names only need to be unique among this user's own lists; the check is an exact
            // match on the stored names.
            var tobaccolists = _context.TobaccoLists.Where(list => list.UserId == user.Id).Select(list => list.Name).ToList();
            if (tobaccolists.Contains(tobaccoList.Name))
            {
                numberoferrors += 1;
                ModelState.AddModelError("Name", "Name must be unique");
            }

            // Counting before the insert means a user with 7 lists is refused, so 7 is the most a
            // user can hold.
            var numberOfUserLists = _context.TobaccoLists.Where(t => t.UserId == user.Id).Count();
            if (numberOfUserLists >= 7)
            {
                numberoferrors += 1;
                ModelState.AddModelError("", "You are only allowed 7 lists");
            }
            // Errors are counted rather than returned early so that all failed rules are reported
            // on the form at once.
            if (numberoferrors <= 0)
            {
                try
                {
                    // The list is saved first so the database assigns its Id, which the descriptor
                    // link rows below need as their ListId.
                    _context.TobaccoLists.Add(tobaccoList);
                    await _context.SaveChangesAsync();
                    var tobaccolistindex = tobaccoList.Id;
                    // A null descriptor id, the placeholder choice, adds no link row; choosing
                    // both adds two rows for the same list.
                    if (firstDescriptor != null)
                    {
                        ListDescriptors descriptor = new ListDescriptors
                        {
                            ListId = tobaccolistindex,
                            DescriptorId = (int)firstDescriptor,
                        };
                        _context.ListDescriptors.Add(descriptor);
                    }
                    if (secondDescriptor != null)
                    {
                        ListDescriptors descriptor = new ListDescriptors
                        {
                            ListId = tobaccolistindex,
                            DescriptorId = (int)secondDescriptor,
                        };
                        _context.ListDescriptors.Add(descriptor);
                    }
                    // The second save writes the descriptor links added above.
                    await _context.SaveChangesAsync();
                }
                catch (Exception)
                {
                    // Any exception from either save is shown as a general form error and leads
                    // back to the form instead of the redirect.
                    numberoferrors += 1;
                    ModelState.AddModelError("", "Something went wrong");
                }


            }
            // Rebuilds the same ViewBag and ViewData options as the GET action, so the redrawn
            // form works; the two builders have to stay in step.
            if (numberoferrors > 0)
            {
                ViewBag.User = user;
                List<SelectListItem> itemSelectListItems = new List<SelectListItem>();
                SelectListItem unorderedType = new SelectListItem();
                unorderedType.Value = ListType.unordered.ToString();
                unorderedType.Text = ListType.unordered.ToString();
                SelectListItem orderedType = new SelectListItem();
                orderedType.Value = ListType.ordered.ToString();
                orderedType.Text = ListType.ordered.ToString();
                itemSelectListItems.Add(unorderedType);
                itemSelectListItems.Add(orderedType);

                ViewBag.Types = new SelectList(itemSelectListItems, "Value", "Text");
                List<string> Descriptors = _context.Descriptors.Select(descriptor => descriptor.Type).Distinct().ToList();

                List<SelectListItem> descriptorTypes = new List<SelectListItem> {
            new SelectListItem()
            {
                Value = "",
                Text = "Select a Descriptor"

            }
};
                Descriptors.ForEach(item => { descriptorTypes.Add(new SelectListItem { Value = item, Text = item }); });

                ViewBag.Descriptors = Descriptors;
                ViewBag.DescriptorSelectItems = descriptorTypes;
                foreach (var descriptor in Descriptors)
                {
                    ViewData[descriptor] = _context.Descriptors.Where(item => item.Type == descriptor).ToList();
                }


                // The form is redrawn with no model, so the posted values and errors come back
                // only through ModelState.
                return View();
            }
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Asks the repository to remove the given entry ids from the caller's named list, then
        /// goes back to that list's page.
        /// </summary>
        [HttpPost]
        [Authorize]
        public async Task<IActionResult> RemoveItems(string ListName, int[] removedItems)
        {
            var user = await _userManager.GetUserAsync(User);
            _tobaccoListRepository.RemoveItems(user.Id, ListName, removedItems);
            // The redirect path is built from the list name that was posted.
            return Redirect("/User/Lists/" + ListName);
        }

        /// <summary>
        /// Deletes one of the caller's own lists by name, answering 200 on success and 400
        /// otherwise.
        /// </summary>
        [Authorize]
        [HttpPost]
        public async Task<IActionResult> DeleteList(string ListName)
        {
            var user = await _userManager.GetUserAsync(User);
            // The two default lists "Want" and "Have" can never be deleted through this action.
            if (ListName == "Want" || ListName == "Have")
            {
                return BadRequest();
            }
            try
            {
                // Any exception from the repository call turns into 400 instead of an error page.
                _tobaccoListRepository.DeleteList(user.Id, ListName);
                return Ok();
            }
            catch
            {
                return BadRequest();
            }
            
        }
        /// <summary>
        /// Passes the posted order entries to the repository for the caller's lists; any exception
        /// becomes 400.
        /// </summary>
        [HttpPost]
        [Authorize]
        public async Task<IActionResult> ReorderItems(NewListOrder[] newOrderProperties)
        {
            var user = await _userManager.GetUserAsync(User);
            try
            {
                _tobaccoListRepository.ReOrderList(user.Id, newOrderProperties);
                return Ok();
            }
            catch
            {
                return BadRequest();
            }
            
        }

        /// <summary>
        /// Toggles the caller's like on a list. With no row, it adds one with Agree true; an
        /// existing dislike flips to a like; an existing like is removed. The returned text names
        /// the outcome.
        /// </summary>
        [HttpPost]
        [Authorize]
        public async Task<IActionResult> LikeList(int ListId)
        {
            var u = await _userManager.GetUserAsync(User);
            try
            {
                // The lookup takes the first row for this user and list, so the toggle works on
                // one row per pair.
                var like = _context.ListLike.Where(like => like.ListId == ListId && like.UserId == u.Id).FirstOrDefault();
                if (like != null)
                {
                    // Agree false marks a dislike, so flipping it to true turns the dislike into a
                    // like without a second row.
                    if (!like.Agree)
                    {
                        like.Agree = true;
                        await _context.SaveChangesAsync();
                        return Ok("so now you like it?");
                    }
                    else
                    {
                        // Liking a list that is already liked removes the row, leaving the user
                        // with neither a like nor a dislike.
                        _context.ListLike.Remove(like);
                        await _context.SaveChangesAsync();
                        return Ok("unliked");
                    }
                }
                // A new row is only created when the user has no vote on this list yet.
                ListLike l = new ListLike
                {
                    UserId = u.Id,
                    ListId = ListId,
                    Agree = true
                };
                _context.ListLike.Add(l);
                await _context.SaveChangesAsync();
                return Ok("liked");
            }
            catch (Exception)
            {
                return BadRequest();
            }
        }
        /// <summary>
        /// Mirror of LikeList with Agree false. No row adds a dislike, an existing like flips to a
        /// dislike, and an existing dislike is removed.
        /// </summary>
        [HttpPost]
        [Authorize]
        public async Task<IActionResult> DislikeList(int ListId)
        {
            var u = await _userManager.GetUserAsync(User);
            try
            {
                var like = _context.ListLike.Where(like => like.ListId == ListId && like.UserId == u.Id).FirstOrDefault();
                if (like != null)
                {
                    // An existing like is turned into a dislike in place by clearing Agree.
                    if (like.Agree)
                    {
                        like.Agree = false;
                        await _context.SaveChangesAsync();
                        return Ok("so now you dislike it?");
                    }
                    else
                    {
                        // Disliking again removes the row, so the user has no vote left on the
                        // list.
                        _context.ListLike.Remove(like);
                        await _context.SaveChangesAsync();
                        return Ok("undisliked");
                    }
                }
                // A first vote on this list is stored as a dislike row.
                ListLike l = new ListLike
                {
                    UserId = u.Id,
                    ListId = ListId,
                    Agree = false
                };
                _context.ListLike.Add(l);
                await _context.SaveChangesAsync();
                return Ok("disliked");
            }
            catch (Exception)
            {
                return BadRequest();
            }
        }
    }
}
