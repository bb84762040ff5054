/*
 * Defines the reads of catalogue blends: the default page, a filtered page from a Query, one
 * brand's collection, chosen ids, and a single blend or null.
 */
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Repositories.utility;

namespace Razor_MVC_project.Repositories.interfaces;

public interface ITobaccoRepository
{
    IEnumerable<TobaccoBlend> GetDefaultTobaccos();
    IEnumerable<TobaccoBlend> GetSpecificTobaccos(Query query);
    IEnumerable<TobaccoBlend> GetSpecificTobaccos(string collectionName, string brandName);
    IEnumerable<TobaccoBlend> GetSelectedTobaccos(int[] tobaccoIds);
    TobaccoBlend? GetOneTobacco(int id);
}
