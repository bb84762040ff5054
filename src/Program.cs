/*
 * Registers the services first, then creates and seeds the database once before any request is
 * served, and finally sets up the middleware and routes. Identity requires a confirmed account
 * before sign-in.
 */
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Data;
using Razor_MVC_project.Logic;
using Razor_MVC_project.Models.user;
using Razor_MVC_project.Repositories;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Services;
using Razor_MVC_project.Singletons;
using Razor_MVC_project.UserSystemLogic;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContext<ApplicationDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection")));

// Login is refused until the emailed confirmation link has been followed; CustomUserManager
// replaces the default user manager.
builder.Services.AddDefaultIdentity<ApplicationUser>(options => options.SignIn.RequireConfirmedAccount = true)
    .AddEntityFrameworkStores<ApplicationDbContext>()
    .AddUserManager<CustomUserManager<ApplicationUser>>();

builder.Services.AddTransient<IEmailSender, EmailSender>();
builder.Services.AddScoped<ITobaccoRepository, TobaccoRepository>();
builder.Services.AddScoped<ITobaccoListRepository, TobaccoListRepository>();
builder.Services.AddScoped<ITextHandler, TextHandler>();
// Registers a factory method, so FormInformation.Create runs once, when the service is first
// resolved, and every scope shares the result.
builder.Services.AddSingleton(FormInformation.Create);

builder.Services.AddControllersWithViews();
builder.Services.AddRazorPages();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    var context = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
    // The catalogue is seeded only when this call made the database.
    if (context.Database.EnsureCreated())
    {
        // The script path is built from the content root, not from the working directory.
        context.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "Data", "seed.sql")));
    }
}

if (!app.Environment.IsDevelopment())
{
    app.UseExceptionHandler("/Home/Error");
}

app.UseStaticFiles();
app.UseRouting();
// Authentication must run before authorization, so the user is known when access is checked.
app.UseAuthentication();
app.UseAuthorization();

app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Home}/{action=Index}/{id?}");
app.MapRazorPages();

app.Run();

public partial class Program { }
