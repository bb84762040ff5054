/*
 * Pairs one TobaccoList with the FormInformation its page's search form uses; both are set once in
 * the constructor.
 */
using Razor_MVC_project.Models.list;

namespace Razor_MVC_project.Repositories.utility.FrontEndClasses;

public class PageInformation
{
    public TobaccoList TobaccoList { get; }
    public FormInformation FormInformation { get; }

    public PageInformation(TobaccoList tobaccoList, FormInformation formInformation)
    {
        TobaccoList = tobaccoList;
        FormInformation = formInformation;
    }
}
