/*
 * Stores and reads users' named tobacco lists through the EF Core context. A list is found by its
 * owner plus its name. Its entries are ListTobaccos rows that link a list Id to a tobacco Id, and
 * in ordered lists each entry also holds an Order position. The add methods compare the entry
 * count with the list's Length and skip tobaccos already listed before saving. The read methods
 * eager-load blend details, then count agreeing and disagreeing ListLike rows into Likes and
 * Dislikes. Removal renumbers an ordered list's remaining entries, while ReOrderList writes the
 * caller's positions as given.
 */
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.list;
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Models.user;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Repositories.utility;

namespace Razor_MVC_project.Repositories
{
    public class TobaccoListRepository : ITobaccoListRepository
    {
        /// <summary>
        /// The one context holds every change tracked by these methods, and each method writes its
        /// changes with its own save call before returning.
        /// </summary>
        private readonly ApplicationDbContext _context;
        public TobaccoListRepository(ApplicationDbContext context)
        {
            _context = context;
        }

        public async Task<OperationResult> AddToList(string ListName, int TobaccoId, ApplicationUser User)
        {
            // A list is identified by user Id plus name; if more than one matches, whichever row
            // the database returns first is used.
            TobaccoList? TobaccoList = await _context.TobaccoLists.Where(tb => tb.UserId == User.Id && tb.Name == ListName).FirstOrDefaultAsync();
            if (TobaccoList == null)
            {
                return new OperationResult(false, "No list with that name");
            }

            // Only the tobacco ids of the current entries are loaded, which is enough for both the
            // membership test and the count.
            List<int> tobaccos = await _context.ListTobaccos.Where(tb => tb.ListId == TobaccoList.Id).Select(tb => tb.TobaccoId).ToListAsync();
            // A tobacco is added only when it is new and the list is below capacity: with Length
            // 5, four entries allow a fifth, while five entries do not. The entry is created
            // without setting Order.
            if (!tobaccos.Contains(TobaccoId) && tobaccos.Count() < TobaccoList.Length)
            {
                _context.ListTobaccos.Add(new ListTobaccos() { ListId = TobaccoList.Id, TobaccoId = TobaccoId });
                await _context.SaveChangesAsync();
                return new OperationResult(true, "added");
            }
            else if (tobaccos.Contains(TobaccoId))
            {
                return new OperationResult(false, "Contains tobacco already");
            }
            else if (tobaccos.Count() + 1 > TobaccoList.Length)
            {
                // Reached when the tobacco is new but the count already equals or exceeds Length.
                return new OperationResult(false, "List is full");
            }

            return new OperationResult(false, "Something went wrong");
        }
        public async Task<OperationResult> AddToList(string ListName, int[] TobaccoIds, ApplicationUser User)
        {
            // ListTobaccos is included so that its count can supply the Order for entries added to
            // an ordered list.
            TobaccoList? TobaccoList = await _context.TobaccoLists.Include(tb => tb.ListTobaccos).Where(tb => tb.UserId == User.Id && tb.Name == ListName).FirstOrDefaultAsync();

            if (TobaccoList == null)
            {
                return new OperationResult(false, "No list with that name");
            }

            List<int> tobaccos = await _context.ListTobaccos.Where(tb => tb.ListId == TobaccoList.Id).Select(tb => tb.TobaccoId).ToListAsync();

            // The room check counts every requested id, whether or not it is already listed: with
            // 3 entries, Length 5 and three ids, 6 > 5, so the whole batch is refused and nothing
            // is added.
            if (tobaccos.Count() + TobaccoIds.Count() > TobaccoList.Length)
            {
                return new OperationResult(false, "List does not have room");
            }
            else
            {
                if (TobaccoList.Type == ListType.unordered)
                {
                    foreach (var Tobacco in TobaccoIds)
                    {
                        // The check is against entries that existed before this call.
                        if (!tobaccos.Contains(Tobacco))
                        {
                            _context.ListTobaccos.Add(new ListTobaccos() { ListId = TobaccoList.Id, TobaccoId = Tobacco });
                        }
                    }

                    await _context.SaveChangesAsync();
                    return new OperationResult(true, "added");
                }
                else
                {
                    foreach (var Tobacco in TobaccoIds)
                    {
                        if (!tobaccos.Contains(Tobacco))
                        {
                            // The Order value is the count of the included ListTobaccos collection
                            // plus one, which makes positions 1-based.
                            _context.ListTobaccos.Add(new ListTobaccos() { ListId = TobaccoList.Id, TobaccoId = Tobacco, 
                                Order = TobaccoList.ListTobaccos.Count() + 1});
                        }
                    }

                    await _context.SaveChangesAsync();
                    return new OperationResult(true, "added");
                }
            }
        }

        public async Task<TobaccoList?> GetListTobacco(string UserId, string Name)
        {
            // One query eager-loads the descriptors, the owner, and for each entry the blend with
            // its people, brand, collection, retailers, packaging, flavors and composition,
            // matched by user Id and list name.
            TobaccoList? tobaccoList = await _context.TobaccoLists
                .Include(t => t.Descriptors).ThenInclude(t => t.Descriptor)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Blender)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Collection)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Manufacturer)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Brand)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoRetailers).ThenInclude(t => t.Retailer)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoPackaging).ThenInclude(t => t.Packaging)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoAddedFlavors).ThenInclude(t => t.AddedFlavor)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoBlendCompositions).ThenInclude(t => t.TobaccoVariety)
                .Include(t => t.User)
                .Where(m => m.Name == Name && m.UserId == UserId)
                .FirstOrDefaultAsync();

            if(tobaccoList != null)
            {
                // Likes are matched by list name and the owner's user name rather than by list Id.
                // Count() runs synchronously, once for Agree true and once for Agree false below.
                tobaccoList.Likes = _context.ListLike.Include(list => list.TobaccoList).Include(list => list.User)
                    .Where(like => like.TobaccoList.Name == tobaccoList.Name && like.TobaccoList.User.UserName == tobaccoList.User.UserName
                    && like.Agree == true).Count();

                tobaccoList.Dislikes = _context.ListLike.Include(list => list.TobaccoList).Include(list => list.User)
                    .Where(like => like.TobaccoList.Name == tobaccoList.Name && like.TobaccoList.User.UserName == tobaccoList.User.UserName
                    && like.Agree == false).Count();
            }

            return tobaccoList;

        }
        /// <summary>
        /// Same loading as GetListTobacco, but the owner is matched through the User navigation's
        /// UserName instead of the user Id.
        /// </summary>
        public async Task<TobaccoList?> GetListTobaccoWithUserName(string UserName, string Name)
        {
            TobaccoList? tobaccoList = await _context.TobaccoLists
                .Include(t => t.Descriptors).ThenInclude(t => t.Descriptor)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Blender)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Collection)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Manufacturer)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.Brand)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoRetailers).ThenInclude(t => t.Retailer)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoPackaging).ThenInclude(t => t.Packaging)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoAddedFlavors).ThenInclude(t => t.AddedFlavor)
                .Include(t => t.ListTobaccos).ThenInclude(t => t.TobaccoBlend).ThenInclude(tb => tb.TobaccoBlendCompositions).ThenInclude(t => t.TobaccoVariety)
                .Include(t => t.User)
                .Where(m => m.Name == Name && m.User.UserName == UserName)
                .FirstOrDefaultAsync();

            if (tobaccoList != null)
            {
                tobaccoList.Likes = _context.ListLike.Include(list => list.TobaccoList).Include(list => list.User)
                    .Where(like => like.TobaccoList.Name == tobaccoList.Name && like.TobaccoList.User.UserName == tobaccoList.User.UserName
                    && like.Agree == true).Count();

                tobaccoList.Dislikes = _context.ListLike.Include(list => list.TobaccoList).Include(list => list.User)
                    .Where(like => like.TobaccoList.Name == tobaccoList.Name && like.TobaccoList.User.UserName == tobaccoList.User.UserName
                    && like.Agree == false).Count();
            }

            return tobaccoList;
        }

        /// <summary>
        /// Removeditems holds ListTobaccos row Ids, not tobacco ids, and only rows belonging to
        /// this list are removed. An unknown user or list name does nothing.
        /// </summary>
        public void RemoveItems(string UserId, string ListName, int[] Removeditems)
        {
            TobaccoList? list = _context.TobaccoLists.FirstOrDefault(list => list.UserId == UserId && list.Name == ListName);
            if (list == null) { return; }
            var tobaccosToRemove = _context.ListTobaccos.Where(t =>  Removeditems.Contains(t.Id) && t.ListId == list.Id).ToList();
            _context.ListTobaccos.RemoveRange(tobaccosToRemove);
            // Saving before renumbering keeps the deleted rows out of the query for remaining
            // entries.
            _context.SaveChanges();

           if (list.Type == ListType.ordered)
            {
                // Remaining entries are walked in Order sequence so that gaps left by deletions
                // close up.
                var remainingTobaccos = _context.ListTobaccos.Where(t => t.ListId == list.Id).OrderBy(tb => tb.Order).ToList();
                int previousOrder = 1; 
                int? lastOrderBeforeGap = null;

                for (int i = 0; i < remainingTobaccos.Count; i++)
                {
                    // Any later entry more than one step past its predecessor moves to predecessor
                    // plus one. Orders 1,2,4,5 after removing 3 become 1,2,3,4. Entries at or
                    // below predecessor plus one keep their value, so orders 2,2 become 1,2.
                    if (lastOrderBeforeGap != null && remainingTobaccos[i].Order > lastOrderBeforeGap + 1)
                    {
                        remainingTobaccos[i].Order = lastOrderBeforeGap.Value + 1;
                    }
                    else if (lastOrderBeforeGap == null)
                    {
                        // Only the first entry takes this branch, and it is always set to 1.
                        remainingTobaccos[i].Order = previousOrder;
                    }

                    lastOrderBeforeGap = remainingTobaccos[i].Order;
                }

                // Unordered lists skip renumbering, so their only save is the one after removal.
                _context.SaveChanges();

            }

        }
        /// <summary>
        /// Does nothing when the user has no list with that name.
        /// </summary>
        public void DeleteList(string UserId, string ListName)
        {
            var tobaccoList = _context.TobaccoLists.Where(t => t.UserId == UserId && t.Name == ListName).FirstOrDefault();
            
            if (tobaccoList == null) { return; }

            _context.TobaccoLists.Remove(tobaccoList);
            _context.SaveChanges();
        }

        public void ReOrderList(string UserId, NewListOrder[] NewOrderProperties)
        {
            // A null array leaves everything unchanged.
            if (NewOrderProperties == null) { return; }

            foreach (var order in NewOrderProperties)
            {
                // The entry must belong to a list owned by UserId, which is checked through the
                // List navigation, so ids from other users' lists find nothing.
                var listTobacco = _context.ListTobaccos.FirstOrDefault(tb => tb.Id == order.Id && tb.List.UserId == UserId);
                // Returning here skips SaveChanges, so none of the new orders in the batch is
                // written by this call, even those set on earlier iterations.
                if (listTobacco == null) { return; }
                // The new Order is stored as supplied, with no check for gaps or duplicate
                // positions.
                listTobacco.Order = order.Order;
            }

            _context.SaveChanges();
        }
    }
}
