/*
 * Defines how a user's blend lists are handled: adding one or several blends by list name, with an
 * OperationResult giving success and a message; fetching a list by owner id or by user name, which
 * may return null; and removing items, deleting a list and reordering it from NewListOrder
 * entries.
 */
using Razor_MVC_project.Models.list;
using Razor_MVC_project.Models.user;
using Razor_MVC_project.Repositories.utility;

namespace Razor_MVC_project.Repositories.interfaces;

public interface ITobaccoListRepository
{
    Task<OperationResult> AddToList(string ListName, int TobaccoId, ApplicationUser User);
    Task<OperationResult> AddToList(string ListName, int[] TobaccoIds, ApplicationUser User);
    Task<TobaccoList?> GetListTobacco(string UserId, string Name);
    Task<TobaccoList?> GetListTobaccoWithUserName(string UserName, string Name);
    void RemoveItems(string UserId, string ListName, int[] Removeditems);
    void DeleteList(string UserId, string ListName);
    void ReOrderList(string UserId, NewListOrder[] NewOrderProperties);
}
