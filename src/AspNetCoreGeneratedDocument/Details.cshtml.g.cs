[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_TobaccoBlends_Details), @"mvc.1.0.view", @"/Views/TobaccoBlends/Details.cshtml")]
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Razor_MVC_project;
    using Razor_MVC_project.Models.tobacco;
    #line 1 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/_ViewImports.cshtml"
    using Razor_MVC_project.Models;
    
    #line default
    #line hidden
#nullable restore
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/TobaccoBlends/Details.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_TobaccoBlends_Details : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Razor_MVC_project.Models.tobacco.TobaccoBlend>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "Search", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "search", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\n");
#nullable restore
#line 6 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
      ViewData["Title"] = Model.Name + " - (" + Model.Brand.Name + ") pipe tobacco";
          ViewData["meta description"] = $"Tobacco varieties, flavor and retailers for {Model.Name} made by {Model.Brand.Name} | {Model.BlendType} | {Model.Cut}";

#line default
#line hidden
#nullable disable
            DefineSection("Styles", async() => {
                WriteLiteral("\n    <link");
                BeginWriteAttribute("href", " href=\"", 352, "\"", 399, 1);
#nullable restore
#line 12 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 359, Url.Content("~/css/TobaccoDetails.css"), 359, 40, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" rel=\"stylesheet\" type=\"text/css\" />\n");
            }
            );
            WriteLiteral("<div class=\"page-container\">\n    <main class=\"details\">\n        <div class=\"detailscontent\">\n            <div class=\"maincolumn\">\n                <table");
            BeginWriteAttribute("class", " class=\"", 624, "\"", 632, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                    <tr>\n                        <th class=\"table-header\" colspan=\"2\">\n                            ");
#nullable restore
#line 20 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.Name));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 896, "\"", 904, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 24 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Name));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 1034, "\"", 1042, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 27 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.Name));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 1219, "\"", 1227, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 31 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.BlendType));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 1362, "\"", 1370, 0);
            EndWriteAttribute();
            WriteLiteral(">\n");
#nullable restore
#line 34 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                             if (Model.BlendType != "Unknown")
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 34 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                          

#line default
#line hidden
#nullable disable
                WriteLiteral("                                ");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b48077", async() => {
                    WriteLiteral("\n                                    <input hidden");
                    BeginWriteAttribute("value", " value=\"", 1574, "\"", 1598, 1);
#nullable restore
#line 36 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 1582, Model.BlendType, 1582, 16, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" name=\"blendTypeSearch\" />\n                                    <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n\n                                    <input type=\"submit\"");
                    BeginWriteAttribute("value", " value=\"", 1814, "\"", 1838, 1);
#nullable restore
#line 39 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 1822, Model.BlendType, 1822, 16, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" />\n                                ");
                }
                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
                __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 35 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
#nullable restore
#line 41 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 43 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.BlendType));

#line default
#line hidden
#nullable disable
#nullable restore
#line 43 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                          ;
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 2189, "\"", 2197, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 47 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Cut));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 2326, "\"", 2334, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b412310", async() => {
                WriteLiteral("\n                                <input hidden");
                BeginWriteAttribute("value", " value=\"", 2437, "\"", 2455, 1);
#nullable restore
#line 50 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 2445, Model.Cut, 2445, 10, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" name=\"cut\" />\n                                <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n\n                                <input type=\"submit\"");
                BeginWriteAttribute("value", " value=\"", 2651, "\"", 2669, 1);
#nullable restore
#line 53 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 2659, Model.Cut, 2659, 10, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" />\n                            ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 49 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 2818, "\"", 2826, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 57 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Blender));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 2959, "\"", 2967, 0);
            EndWriteAttribute();
            WriteLiteral(">\n");
#nullable restore
#line 60 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                             if (Model.Blender.Name != "Unknown")
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 60 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                               

#line default
#line hidden
#nullable disable
                WriteLiteral("                                ");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b415948", async() => {
                    WriteLiteral("\n                                    <input hidden");
                    BeginWriteAttribute("value", " value=\"", 3174, "\"", 3201, 1);
#nullable restore
#line 62 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 3182, Model.Blender.Name, 3182, 19, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" name=\"searchTermBlender\" />\n                                    <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n\n                                    <input type=\"submit\"");
                    BeginWriteAttribute("value", " value=\"", 3419, "\"", 3446, 1);
#nullable restore
#line 65 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 3427, Model.Blender.Name, 3427, 19, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" />\n                                ");
                }
                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
                __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 61 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
#nullable restore
#line 67 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 69 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.Blender.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 69 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                             ;
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 3801, "\"", 3809, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 73 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Collection));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 3945, "\"", 3953, 0);
            EndWriteAttribute();
            WriteLiteral(">\n");
#nullable restore
#line 76 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                             if (Model.Collection.Name != "none")
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 76 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                 

#line default
#line hidden
#nullable disable
                WriteLiteral("                                ");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b420516", async() => {
                    WriteLiteral("\n                                    <input hidden");
                    BeginWriteAttribute("value", " value=\"", 4160, "\"", 4190, 1);
#nullable restore
#line 78 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 4168, Model.Collection.Name, 4168, 22, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" name=\"collectionName\" />\n                                    <input hidden");
                    BeginWriteAttribute("value", " value=\"", 4266, "\"", 4291, 1);
#nullable restore
#line 79 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 4274, Model.Brand.Name, 4274, 17, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" name=\"searchTermBrand\" />\n\n                                    <input type=\"submit\"");
                    BeginWriteAttribute("value", " value=\"", 4376, "\"", 4406, 1);
#nullable restore
#line 81 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 4384, Model.Collection.Name, 4384, 22, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" />\n                                ");
                }
                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
                __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 77 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
#nullable restore
#line 83 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 85 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.Collection.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 85 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                          ;
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 4764, "\"", 4772, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 90 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Manufacturer));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 4910, "\"", 4918, 0);
            EndWriteAttribute();
            WriteLiteral(">\n");
#nullable restore
#line 93 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                             if (Model.Manufacturer.Name != "Unknown")
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 93 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                 

#line default
#line hidden
#nullable disable
                WriteLiteral("                                ");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b425463", async() => {
                    WriteLiteral("\n                                    <input hidden");
                    BeginWriteAttribute("value", " value=\"", 5130, "\"", 5162, 1);
#nullable restore
#line 95 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 5138, Model.Manufacturer.Name, 5138, 24, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" name=\"manufacturerName\" />\n                                    <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n\n                                    <input type=\"submit\"");
                    BeginWriteAttribute("value", " value=\"", 5379, "\"", 5411, 1);
#nullable restore
#line 98 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 5387, Model.Manufacturer.Name, 5387, 24, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(" />\n                                ");
                }
                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
                __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 94 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
#nullable restore
#line 100 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
#nullable restore
#line 102 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayFor(model => model.Manufacturer.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 102 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                                ;
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 5770, "\"", 5778, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 106 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Brand));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 5909, "\"", 5917, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b429742", async() => {
                WriteLiteral("\n                                <input hidden");
                BeginWriteAttribute("value", " value=\"", 6020, "\"", 6045, 1);
#nullable restore
#line 109 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 6028, Model.Brand.Name, 6028, 17, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" name=\"searchTermBrand\" />\n                                <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n\n                                <input type=\"submit\"");
                BeginWriteAttribute("value", " value=\"", 6253, "\"", 6278, 1);
#nullable restore
#line 112 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 6261, Model.Brand.Name, 6261, 17, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" />\n                            ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 108 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                        </td>\n                    </tr>\n                    <tr>\n                        <th");
            BeginWriteAttribute("class", " class=\"", 6427, "\"", 6435, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 116 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Html.DisplayNameFor(model => model.Production));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </th>\n                        <td");
            BeginWriteAttribute("class", " class=\"", 6571, "\"", 6579, 0);
            EndWriteAttribute();
            WriteLiteral(">\n                            ");
#nullable restore
#line 119 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                       Write(Model.Production.Replace('_', ' '));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                        </td>\n                    </tr>\n                    <tr>\n                        <th>\n                            Sold in\n                        </th>\n                        <td>\n");
#nullable restore
#line 127 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                             if (Model.TobaccoPackaging != null)
                            {
                                foreach (var item in Model.TobaccoPackaging)
                                {

#line default
#line hidden
#nullable disable
#nullable restore
#line 130 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                     

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <span>\n                                        ");
#nullable restore
#line 132 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                   Write(Html.DisplayFor(modelItem => item.Packaging.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 132 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                                       Write(item != Model.TobaccoPackaging.Last() ? ", " : ".");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                    </span>\n");
#nullable restore
#line 134 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                }
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                        </td>\n                    </tr>\n                </table>\n            </div>\n            <div class=\"img-column\">\n                <div class=\"img-div\">\n                    <img");
            BeginWriteAttribute("src", " src=\"", 7552, "\"", 7627, 1);
#nullable restore
#line 150 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 7558, await TextHandler.MakeImgLink(Model.Brand.Name, Model.Name, "large"), 7558, 69, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginWriteAttribute("alt", " alt=\"", 7628, "\"", 7682, 6);
            WriteAttributeValue("", 7634, "picture", 7634, 7, true);
            WriteAttributeValue(" ", 7641, "of", 7642, 3, true);
            WriteAttributeValue(" ", 7644, Model.Name, 7645, 11, false);
            WriteAttributeValue("", 7656, ",made", 7656, 5, true);
            WriteAttributeValue(" ", 7661, "by", 7662, 3, true);
            WriteAttributeValue(" ", 7664, Model.Brand.Name, 7665, 17, false);
            EndWriteAttribute();
            WriteLiteral(" />\n                </div>\n                <div class=\"buttons\">\n");
#nullable restore
#line 153 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                     if (User?.Identity?.IsAuthenticated ?? false)
                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                        <button");
            BeginWriteAttribute("class", " class=\"", 7868, "\"", 7924, 2);
            WriteAttributeValue("", 7876, "addDefault", 7876, 10, true);
#nullable restore
#line 155 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue(" ", 7886, ViewBag.InWant ? "btn-danger" : "", 7887, 37, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginWriteAttribute("name", "\n                            name=\"", 7925, "\"", 7969, 1);
#nullable restore
#line 157 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 7960, Model.Id, 7960, 9, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("\n                            type=\"button\"\n                            value=\"Want\">\n                            Want\n                        </button>\n                        <button");
            BeginWriteAttribute("class", " class=\"", 8153, "\"", 8209, 2);
            WriteAttributeValue("", 8161, "addDefault", 8161, 10, true);
#nullable restore
#line 163 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue(" ", 8171, ViewBag.InHave ? "btn-danger" : "", 8172, 37, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginWriteAttribute("name", "\n                            name=\"", 8210, "\"", 8254, 1);
#nullable restore
#line 165 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 8245, Model.Id, 8245, 9, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("\n                            type=\"button\"\n                            value=\"Have\">\n                            Have\n                        </button>\n");
#nullable restore
#line 169 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                    }

#line default
#line hidden
#nullable disable
            WriteLiteral("                </div>\n            </div>\n            <div class=\"sidecolumn\">\n                <table class=\"row\">\n                    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82563bd825e12c1d5259a62fb251cb5f14eb4e111a1dcb90e24e95e89adb53b439876", async() => {
                WriteLiteral("\n                        <input type=\"checkbox\" name=\"productionType\" value=\"available_with_retailer\" checked hidden />\n");
#nullable restore
#line 175 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                         if (Model.Cut == "Flake" || Model.Cut == "Krumble Kake" || Model.Cut == "Plug" || Model.Cut == "Rope" || Model.Cut == "Cube" || Model.Cut == "Broken Flake" || Model.Cut == "Curly Cut")
                        {


#line default
#line hidden
#nullable disable
                WriteLiteral("                            <input type=\"checkbox\" name=\"cut\"");
                BeginWriteAttribute("value", " value=\"", 9007, "\"", 9025, 1);
#nullable restore
#line 178 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 9015, Model.Cut, 9015, 10, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" checked hidden />\n");
#nullable restore
#line 179 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                        }
                        if (Model.BlendType == "English" || Model.BlendType == "Straight Virginia" || Model.BlendType == "Burley Based" || Model.BlendType == "Virginia Based" || Model.BlendType == "Virginia/Perique" || Model.BlendType == "Oriental")
                        {


#line default
#line hidden
#nullable disable
                WriteLiteral("                            <input type=\"checkbox\" name=\"blendTypeSearch\"");
                BeginWriteAttribute("value", " value=\"", 9422, "\"", 9446, 1);
#nullable restore
#line 182 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 9430, Model.BlendType, 9430, 16, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" checked hidden />\n");
#nullable restore
#line 183 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                        }
                        if (Model.BlendType == "Aromatic")
                        {
                            foreach (var t in Model.TobaccoAddedFlavors)
                            {
                                
#line default
#line hidden
#nullable disable
                WriteLiteral("                                <input type=\"checkbox\" name=\"flavorTypes\"");
                BeginWriteAttribute("value", " value=\"", 9762, "\"", 9796, 2);
                WriteAttributeValue("", 9770, "+", 9770, 1, true);
#nullable restore
#line 187 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 9771, t.AddedFlavor.Name, 9771, 25, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" checked hidden />\n");
#nullable restore
#line 188 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }

                        }


                        if (Model.BlendType != "Aromatic" || Model.TobaccoAddedFlavors.Count < 2)
                        {
                            foreach (var t in Model.TobaccoBlendCompositions)
                            {
                                
#line default
#line hidden
#nullable disable
                WriteLiteral("                                <input type=\"checkbox\" name=\"tobaccoTypes\"");
                BeginWriteAttribute("value", " value=\"", 10186, "\"", 10223, 2);
                WriteAttributeValue("", 10194, "+", 10194, 1, true);
#nullable restore
#line 195 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 10195, t.TobaccoVariety.Name, 10195, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" checked hidden />\n");
#nullable restore
#line 196 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                            }
                        }

#line default
#line hidden
#nullable disable
                WriteLiteral("\n\n                        <input type=\"submit\" value=\"find similar blends\" />\n                    ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 174 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_1.Value;

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                    <tr class=\"col-sm-3\">\n                        <th>\n                            Tobacco Varieties\n                        </th>\n                    </tr>\n                    <tr class=\"col-sm-3\">\n                        <td>\n                            <p>\n");
#nullable restore
#line 211 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                 foreach (var item in Model.TobaccoBlendCompositions)
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <span>\n                                        ");
#nullable restore
#line 213 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                   Write(Html.DisplayFor(modelItem => item.TobaccoVariety.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 213 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                                            Write(item != Model.TobaccoBlendCompositions.Last() ? ", " : ".");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                    </span>\n");
#nullable restore
#line 215 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            </p>\n                        </td>\n                    </tr>\n                    <tr class=\"col-sm-3\">\n                        <th>\n                            Added Flavors\n                        </th>\n                    </tr>\n                    <tr class=\"col-sm-3\">\n                        <td>\n                            <p>\n");
#nullable restore
#line 226 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                 foreach (var item in Model.TobaccoAddedFlavors)
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <span>");
#nullable restore
#line 228 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                      Write(Html.DisplayFor(modelItem => item.AddedFlavor.Name));

#line default
#line hidden
#nullable disable
#nullable restore
#line 228 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                                                                        Write(item != Model.TobaccoAddedFlavors.Last() ? ", " : ".");

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n");
#nullable restore
#line 229 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            </p>\n                        </td>\n                    </tr>\n                    <tr class=\"col-sm-3\">\n                        <th>\n                            Retailers\n                        </th>\n                    </tr>\n                    <tr class=\"retailers col-sm-3\">\n                        <td>\n                            <div class=\"retailer-section\">\n");
#nullable restore
#line 241 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                 foreach (var item in Model.TobaccoRetailers)
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <a");
            BeginWriteAttribute("href", " href=\"", 12291, "\"", 12308, 1);
#nullable restore
#line 243 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 12298, item.Link, 12298, 10, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                        <div class=\"retailer-item\"");
            BeginWriteAttribute("style", " style=\"", 12377, "\"", 12485, 1);
#nullable restore
#line 244 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
WriteAttributeValue("", 12385, await TextHandler.MakeImgLinkBackground(Model.Brand.Name, Model.Name, item.Packaging.Name, "small"), 12385, 100, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                            <div class=\"retailer-item-overlay\"></div>\n                                            <span class=\"packaging-name\">\n                                                ");
#nullable restore
#line 247 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                           Write(item?.Packaging?.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                            </span>\n                                            <span class=\"retailer-text\">\n                                                ");
#nullable restore
#line 250 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                           Write(Html.DisplayFor(modelItem => item.Retailer.Name));

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                            </span>\n                                        </div>\n                                    </a>\n");
#nullable restore
#line 254 "/Users/alroza/Source/Visual_Studio_Code/Pipedreams-Pipes-n-Tobacco/Razor MVC project/Views/TobaccoBlends/Details.cshtml"
                                }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            </div>\n                        </td>\n                    </tr>\n                </table>\n            </div>\n        </div>\n    </main>\n</div>\n<script>\n    $(document).ready(function () {\n\n        $(\"button.addDefault\").click(function (e) {\n            e.preventDefault();\n            let tobaccoId = $(this).attr(\"name\");\n            let listName = $(this).val();\n            $.ajax({\n                url: \"/TobaccoBlends/AddToDefaultList\",\n                method: \'POST\',\n                data: {\n                    tobaccoId: tobaccoId,\n                    listName: listName\n                }\n            }).then(res => {\n                $(`button.addDefault[name=\"${tobaccoId}\"][value=\"${listName}\"]`).addClass(\"btn-danger\")\n            }).catch(err => {\n                console.log(err, \'error\')\n            })\n        });\n    })\n</script>\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Razor_MVC_project.Logic.ITextHandler TextHandler { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Razor_MVC_project.Models.tobacco.TobaccoBlend> Html { get; private set; }
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
    }
}
#pragma warning restore 1591
