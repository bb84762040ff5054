/*
 * Page model for a shared partial. Its GET handler does nothing.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Razor_MVC_project.Views.Shared.CreateListPartials
{
    public class _DescriptorSelectionForHomeModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
