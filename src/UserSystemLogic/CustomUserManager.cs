/*
 * Extends Identity's user manager so that each successfully created user also gets two default
 * tobacco lists, Want and Have. CreateAsync runs the base creation first. Only when that succeeds
 * does it add the lists through the injected ApplicationDbContext and save them, then it returns
 * the base result unchanged.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.list;
using Razor_MVC_project.Models.user;

namespace Razor_MVC_project.UserSystemLogic;

public class CustomUserManager<TUser> : UserManager<TUser> where TUser : IdentityUser<string>
{
    private readonly ApplicationDbContext _Context;

    public CustomUserManager(IUserStore<TUser> store, IOptions<IdentityOptions> optionsAccessor, IPasswordHasher<TUser> passwordHasher, IEnumerable<IUserValidator<TUser>> userValidators, IEnumerable<IPasswordValidator<TUser>> passwordValidators, ILookupNormalizer keyNormalizer, IdentityErrorDescriber errors, IServiceProvider services, ILogger<UserManager<TUser>> logger, ApplicationDbContext dbContext)
                            : base(store, optionsAccessor, passwordHasher, userValidators, passwordValidators, keyNormalizer, errors, services, logger)
    {
        _Context = dbContext;
    }

    public override async Task<IdentityResult> CreateAsync(TUser user)
    {
        // user.Id is read only after this call, so both lists carry the id of the user just
        // processed.
        IdentityResult result = await base.CreateAsync(user);

        // A failed result, for example from a validator rejecting the user, is returned as is and
        // no lists are added.
        if (result.Succeeded)
        {
            // Both lists are unordered, public and have a Length of 100.
            List <TobaccoList> defaultLists = new() {   new TobaccoList { UserId = user.Id, Name = "Want", Type = ListType.unordered, Privacy=false, Length = 100, Description="Desired Tobaccos"},
                                                        new TobaccoList { UserId = user.Id, Name = "Have", Type = ListType.unordered, Privacy = false, Length = 100, Description = "I have these"}
                                                    };
            _Context.TobaccoLists.AddRange(defaultLists);
            // A failure while saving throws to the caller instead of becoming a failed
            // IdentityResult.
            await _Context.SaveChangesAsync();
        }
        return result;
    }
}
