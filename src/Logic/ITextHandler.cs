/*
 * Declares how checkbox markup is built from a name and selection items, with or without query
 * inputs, and how image links are built asynchronously from blend details and a size.
 */
namespace Razor_MVC_project.Logic
{
    public interface ITextHandler
    {
        string GenerateCheckboxes(string name, string[] SelectionItems, string[] QueryInputs);
        string GenerateCheckboxes(string name, string[] SelectionItems);
        Task<string> MakeImgLinkBackground(string brandName, string blendName, string packagingName, string size);
        Task<string> MakeImgLinkBackground(string brandName, string blendName, string size);
        Task<string> MakeImgLink(string brandName, string blendName, string size);
    }
}
