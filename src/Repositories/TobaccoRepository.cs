/*
 * Reads blends for the browse, search, list and detail pages through EF Core. GetSpecificTobaccos
 * narrows one IQueryable filter by filter, so all of them end up in a single SQL query that runs
 * only at the final ordering, Skip, Take and ToList. The other reads load fixed sets without
 * paging.
 */
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Repositories.utility;

namespace Razor_MVC_project.Repositories
{
    public class TobaccoRepository : ITobaccoRepository
    {
        // Cards on one page of results; MoreTobaccoCards asks for the next page by Offset.
        private const int PageSize = 20;

        private readonly ApplicationDbContext _context;
        public TobaccoRepository(ApplicationDbContext context)
        {
            _context = context;
        }

        public IEnumerable<TobaccoBlend> GetDefaultTobaccos()
        {
            // Runs a search that sets only the production filter, so the result is the first
            // PageSize available blends by Id.
            return GetSpecificTobaccos(new Query { ProductionType = "available_with_retailer" });
        }

        /// <summary>
        /// Applies each filter of the query that is given. Tobacco types and flavors carry a
        /// prefix: "+X" keeps blends with X, "-X" keeps blends without it.
        /// </summary>
        public IEnumerable<TobaccoBlend> GetSpecificTobaccos(Query query)
        {
            IQueryable<TobaccoBlend> tobaccos = _context.TobaccoBlends.Include(t => t.Brand);

            if (!string.IsNullOrEmpty(query.SearchTermName))
            {
                // Matches a substring of either the blend name or its collection name.
                tobaccos = tobaccos.Where(t => t.Name.Contains(query.SearchTermName) || t.Collection.Name.Contains(query.SearchTermName));
            }
            if (!string.IsNullOrEmpty(query.SearchTermBrand))
            {
                tobaccos = tobaccos.Where(t => t.Brand.Name.Contains(query.SearchTermBrand));
            }
            if (!string.IsNullOrEmpty(query.SearchTermBlender))
            {
                tobaccos = tobaccos.Where(t => t.Blender.Name.Contains(query.SearchTermBlender));
            }
            // Production, blend type, cut, collection and manufacturer all use exact equality,
            // unlike the substring tests above.
            if (!string.IsNullOrEmpty(query.ProductionType))
            {
                tobaccos = tobaccos.Where(t => t.Production == query.ProductionType);
            }
            if (!string.IsNullOrEmpty(query.BlendTypeSearch))
            {
                tobaccos = tobaccos.Where(t => t.BlendType == query.BlendTypeSearch);
            }
            if (!string.IsNullOrEmpty(query.Cut))
            {
                tobaccos = tobaccos.Where(t => t.Cut == query.Cut);
            }
            if (!string.IsNullOrEmpty(query.CollectionName))
            {
                tobaccos = tobaccos.Where(t => t.Collection.Name == query.CollectionName);
            }
            if (!string.IsNullOrEmpty(query.ManufacturerName))
            {
                tobaccos = tobaccos.Where(t => t.Manufacturer.Name == query.ManufacturerName);
            }
            // Each choice adds its own Where, so choices combine with AND: "+virginia" with
            // "-latakia" keeps blends that have virginia and no latakia.
            foreach (var (name, include) in Prefixed(query.TobaccoTypes))
            {
                // name and include are fresh variables on each foreach pass, so every Where keeps
                // its own values until the query runs.
                tobaccos = tobaccos.Where(t => t.TobaccoBlendCompositions.Any(c => c.TobaccoVariety.Name == name) == include);
            }
            foreach (var (name, include) in Prefixed(query.FlavorTypes))
            {
                tobaccos = tobaccos.Where(t => t.TobaccoAddedFlavors.Any(f => f.AddedFlavor.Name == name) == include);
            }
            // Retailers carry no prefix, and each one adds its own Where, so a blend must be sold
            // by every named retailer; a null array adds no filter.
            foreach (var retailer in query.Retailers ?? Array.Empty<string>())
            {
                tobaccos = tobaccos.Where(t => t.TobaccoRetailers.Any(r => r.Retailer.Name == retailer));
            }
            // Blends whose ids are in CustomListItems are left out of the results; an empty array
            // adds no filter.
            if (query.CustomListItems != null && query.CustomListItems.Length > 0)
            {
                tobaccos = tobaccos.Where(t => !query.CustomListItems.Contains(t.Id));
            }

            // Ordering by Id before Skip keeps pages stable: with six matches, Offset 4 returns
            // ids 6 and 8. ToList runs the query here.
            return tobaccos.OrderBy(t => t.Id).Skip(query.Offset).Take(PageSize).ToList();
        }

        /// <summary>
        /// Splits "+X" and "-X" choices into X and whether blends must have it; other values are skipped.
        /// </summary>
        private static IEnumerable<(string Name, bool Include)> Prefixed(string[]? choices)
        {
            foreach (var choice in choices ?? Array.Empty<string>())
            {
                if (choice[0] == '+' || choice[0] == '-')
                {
                    // Substring(1) removes only the sign, so "+virginia" gives ("virginia", true)
                    // and "-cherry" gives ("cherry", false).
                    yield return (choice.Substring(1), choice[0] == '+');
                }
            }
        }

        public IEnumerable<TobaccoBlend> GetSpecificTobaccos(string collectionName, string brandName)
        {
            return _context.TobaccoBlends.Include(t => t.Brand)
                .Where(t => t.Collection.Name == collectionName && t.Brand.Name == brandName)
                .OrderBy(t => t.Id).ToList();
        }

        /// <summary>
        /// Results come back in Id order, not array order; unknown ids are skipped, and a repeated
        /// id still yields one blend.
        /// </summary>
        public IEnumerable<TobaccoBlend> GetSelectedTobaccos(int[] tobaccoIds)
        {
            return _context.TobaccoBlends.Include(t => t.Brand)
                .Where(t => tobaccoIds.Contains(t.Id))
                .OrderBy(t => t.Id).ToList();
        }

        public TobaccoBlend? GetOneTobacco(int id)
        {
            return _context.TobaccoBlends
                .Include(t => t.Brand)
                .Include(t => t.Blender)
                .Include(t => t.Collection)
                .Include(t => t.Manufacturer)
                .Include(t => t.TobaccoPackaging).ThenInclude(t => t.Packaging)
                .Include(t => t.TobaccoAddedFlavors).ThenInclude(t => t.AddedFlavor)
                .Include(t => t.TobaccoBlendCompositions).ThenInclude(t => t.TobaccoVariety)
                .Include(t => t.TobaccoRetailers).ThenInclude(t => t.Retailer)
                .Include(t => t.TobaccoRetailers).ThenInclude(t => t.Packaging)
                .AsSplitQuery()
                .FirstOrDefault(t => t.Id == id);
        }
    }
}
