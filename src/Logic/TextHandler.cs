/*
 * Builds HTML fragments and image references for web pages. The two GenerateCheckboxes overloads
 * turn a flat list of labels into rows of two checkboxes, and one of them also restores ticked
 * state from query values that start with + or -. The image methods clean brand and blend names
 * into a folder path under the web root's photos folder and pick a packaging subfolder. They then
 * pass the path to ReturnBackgroundImageLink or ReturnImageLink, which call ResizeImageAsync and
 * embed the result as a base64 JPEG data URI. When ResizeImageAsync returns null because the
 * source is smaller than the box, those link methods fall back to the file's public URL, and a
 * missing file gives an empty style or a placeholder path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Razor_MVC_project.Logic
{
    /// <summary>
    /// Keeps no per-call state: every method works only from its arguments, the file system and the
    /// injected environment's web root path.
    /// </summary>
    public class TextHandler : ITextHandler
    {
        /// <summary>
        /// Read only for WebRootPath, the physical folder under which the photos tree is looked up.
        /// </summary>
        private readonly IWebHostEnvironment _hostingEnvironment;

        public TextHandler(IWebHostEnvironment hostingEnvironment)
        {
            _hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Writes a Clear button, then a wrapper div whose class is name, then rows of two
        /// checkboxes. QueryInputs holds earlier submitted values, each an item name with a leading
        /// + or -. A matching item is rendered ticked, its value keeps the prefix, and its accent
        /// colour shows the sign. For items ["A","B","C"] and QueryInputs ["-B"], row one has A
        /// unticked with value "A" and B ticked red with value "-B"; row two holds only C. A null
        /// QueryInputs leaves everything unticked; a null SelectionItems throws.
        /// </summary>
        public string GenerateCheckboxes(string name, string[] SelectionItems, string[] QueryInputs)
        {
            StringBuilder SectionResults = new StringBuilder();
            // Add the Clear button
            SectionResults.Append($"<button class=\"Clear{name}\">Clear</button>");

            SectionResults.Append($"<div class=\"{name}\">");

            // Steps by two so each form-group row holds item x and, when it exists, item x+1. With
            // an odd count the last row has one checkbox and inputX2 stays "".
            for (int x = 0; x < SelectionItems.Length; x += 2)
            {
                SectionResults.Append($"<div class=\"form-group\">");
                // Empty strings mean unticked, no colour and the bare item name as value; they are
                // spliced straight into the markup, so an empty slot only leaves extra spaces
                // inside the tag.
                string x1Checked = "";
                string x2Checked = "";
                string inputX1 = SelectionItems[x];
                string inputX2 = x + 1 < SelectionItems.Length ? SelectionItems[x + 1] : "";
                string StyleX1 = "";
                string StyleX2 = "";

                // Matching is exact equality against whole array entries, so "+Foo" matches item
                // "Foo" but "+foo" or " +Foo" does not.
                if (QueryInputs != null)
                {
                    if (QueryInputs.Contains($"+{SelectionItems[x]}") || QueryInputs.Contains($"-{SelectionItems[x]}"))
                    {
                        x1Checked = "checked";
                        // If both "+X" and "-X" were submitted, this check runs first, so the plus
                        // form wins and the box is green.
                        if (QueryInputs.Contains($"+{SelectionItems[x]}"))
                        {
                            inputX1 = $"+{SelectionItems[x]}";
                            StyleX1 = "style=\"accent-color: green\"";
                        }
                        else
                        {
                            inputX1 = $"-{SelectionItems[x]}";
                            StyleX1 = "style=\"accent-color: red\"";
                        }
                    }
                    // Guarded because the last row of an odd-length list has no item x+1 to look
                    // up.
                    if (x + 1 < SelectionItems.Length)
                    {
                        if (QueryInputs.Contains($"+{SelectionItems[x + 1]}") || QueryInputs.Contains($"-{SelectionItems[x + 1]}"))
                        {
                            x2Checked = "checked";
                            if (QueryInputs.Contains($"+{SelectionItems[x + 1]}"))
                            {
                                inputX2 = $"+{SelectionItems[x + 1]}";
                                StyleX2 = "style=\"accent-color: green\"";
                            }
                            else
                            {
                                inputX2 = $"-{SelectionItems[x + 1]}";
                                StyleX2 = "style=\"accent-color: red\"";
                            }
                        }
                    }
                }

                // If the first checkbox item is not Unknown
                if (SelectionItems[x] != "Unknown")
                {
                    // The row div is still written for "Unknown" entries, so a pair of two
                    // "Unknown" items leaves an empty form-group div. The id and the label's for
                    // attribute both use the raw item name, which lets clicking the label toggle
                    // the box.
                    SectionResults.Append($@"
<span>
 <input type=""checkbox"" id=""{SelectionItems[x]}"" name=""{name}"" value=""{inputX1}"" {StyleX1} {x1Checked}/>
 <label for=""{SelectionItems[x]}"">{SelectionItems[x]}</label>
</span>");
                }

                // Check if there's a second item to process and it's not 'Unknown'
                if (x + 1 < SelectionItems.Length && SelectionItems[x + 1] != "Unknown")
                {
                    // Same markup as the first item, written on one line; inputX2 carries a + or -
                    // only when the query ticked this item.
                    SectionResults.Append($@"<span><input type=""checkbox"" id=""{SelectionItems[x + 1]}"" name=""{name}"" value=""{inputX2}"" {StyleX2} {x2Checked}/> <label for=""{SelectionItems[x + 1]}"">{SelectionItems[x + 1]}</label> </span>");
                }

                // Closes the row opened at the top of the loop, whether or not any checkbox was
                // written into it.
                SectionResults.Append("</div>");
            }

            SectionResults.Append("</div>");

            return SectionResults.ToString();
        }


        /// <summary>
        /// Variant with no query state and no Clear button: every box is unticked and its value is
        /// the bare item name. Each row div also carries name as a class, unlike the other
        /// overload. Pairing, odd counts and the skipping of "Unknown" follow the same rules.
        /// </summary>
        public string GenerateCheckboxes(string name, string[] SelectionItems)
        {
            var sb = new StringBuilder();

            sb.Append($"<div class=\"{name}\">");

            for (int x = 0; x < SelectionItems.Length; x += 2)
            {
                sb.Append($"<div class=\"form-group {name}\">");

                // If the first checkbox item is not Unknown
                if (SelectionItems[x] != "Unknown")
                {
                    sb.Append($@"
<span>
 <input type=""checkbox"" id=""{SelectionItems[x]}"" name=""{name}"" value=""{SelectionItems[x]}""/>
 <label for=""{SelectionItems[x]}"">{SelectionItems[x]}</label>
</span>");
                }

                // Check if there's a second item to process and it's not 'Unknown'
                if (x + 1 < SelectionItems.Length && SelectionItems[x + 1] != "Unknown")
                {
                    sb.Append($@"<span><input type=""checkbox"" id=""{SelectionItems[x + 1]}"" name=""{name}"" value=""{SelectionItems[x + 1]}""/> <label for=""{SelectionItems[x + 1]}"">{SelectionItems[x + 1]}</label> </span>");
                }

                sb.Append("</div>");
            }

            sb.Append("</div>");

            return sb.ToString();
        }

        /// <summary>
        /// Background-style image for an explicitly given packaging folder. The names are cleaned
        /// as in the other image methods, so brand "Ab.C's" becomes "AbCs" and blend "X/Y #1"
        /// becomes "X or Y 1". Both names must be non-null because Replace is called on them.
        /// </summary>
        public async Task<string> MakeImgLinkBackground(string brandName, string blendName, string packagingName, string size)
        {
            brandName = brandName.Replace("'", "");
            brandName = brandName.Replace(".", "");
            blendName = blendName.Replace("#", "");
            // Turning "/" into " or " keeps a blend name from adding an extra folder level to the
            // path and URL.
            blendName = blendName.Replace("/", " or ");
            string webRootPath = _hostingEnvironment.WebRootPath;
            string photosPath = Path.Combine(webRootPath, "photos");
            // The physical layout is webroot/photos/brand/blend/packaging/blend.jpg, so the file
            // itself is named after the cleaned blend name.
            string imagePath = Path.Combine(photosPath, brandName, blendName, packagingName, blendName + ".jpg");

            // Used when the image exists but is smaller than the box: it points the browser at the
            // unresized file through the same folder layout, as a site-relative URL.
            string alternate = $"background-image: url('/photos/{brandName}/{blendName}/{packagingName}/{blendName}.jpg')";

            // "small" fits 148 wide by 168 high. "medium" and every other value, including null,
            // use 300x300. The comparison is case-sensitive.
            if (size == "small")
            {
                return await ReturnBackgroundImageLink(imagePath, 148, 168, alternate);
            }
            else if (size == "medium")
            {
                return await ReturnBackgroundImageLink(imagePath, 300, 300, alternate);
            }
            else
            {
                return await ReturnBackgroundImageLink(imagePath, 300, 300, alternate);
            }
        }
        /// <summary>
        /// Same as the four-argument overload, except that the packaging folder is found by probing
        /// the disk.
        /// </summary>
        public async Task<string> MakeImgLinkBackground(string brandName, string blendName, string size)
        {
            brandName = brandName.Replace("'", "");
            brandName = brandName.Replace(".", "");
            blendName = blendName.Replace("#", "");
            blendName = blendName.Replace("/", " or ");
            string webRootPath = _hostingEnvironment.WebRootPath;
            string photosPath = Path.Combine(webRootPath, "photos");
            // Starting guess; the probes below run only when this folder lacks the image.
            string packaging = "2oz Tin"; //Default
            string imagePath = Path.Combine(photosPath, brandName, blendName, packaging, blendName + ".jpg");

            // Folders are tried in the fixed order written here, and the first one holding
            // blend.jpg wins. If none match, packaging stays "2oz Tin", the path does not exist
            // and ReturnBackgroundImageLink returns an empty string. MakeImgLink repeats this
            // list, so adding a packaging folder means adding a branch in both places.
            if (!System.IO.File.Exists(imagePath))
            {
                if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "50g Tin", blendName + ".jpg")))
                {
                    packaging = "50g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.75oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.75oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "3.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "3.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "Bulk", blendName + ".jpg")))
                {
                    packaging = "Bulk";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "100g Tin", blendName + ".jpg")))
                {
                    packaging = "100g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "Pouch", blendName + ".jpg")))
                {
                    packaging = "Pouch";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "500g", blendName + ".jpg")))
                {
                    packaging = "500g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "16oz", blendName + ".jpg")))
                {
                    packaging = "16oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "40g", blendName + ".jpg")))
                {
                    packaging = "40g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "8oz Tin", blendName + ".jpg")))
                {
                    packaging = "8oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "7oz", blendName + ".jpg")))
                {
                    packaging = "7oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "4oz", blendName + ".jpg")))
                {
                    packaging = "4oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "12oz", blendName + ".jpg")))
                {
                    packaging = "12oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "25g Tin", blendName + ".jpg")))
                {
                    packaging = "25g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "2.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "2.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "14oz", blendName + ".jpg")))
                {
                    packaging = "14oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "other", blendName + ".jpg")))
                {
                    packaging = "other";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "250g", blendName + ".jpg")))
                {
                    packaging = "250g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.4oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.4oz Tin";
                }
            }
            // Rebuilds the path with the chosen packaging; when the default folder held the image
            // it equals imagePath.
            string path = Path.Combine(photosPath, brandName, blendName, packaging, blendName + ".jpg");

            string alternate = $"background-image: url('/photos/{brandName}/{blendName}/{packaging}/{blendName}.jpg')";

            // Same size mapping as the four-argument overload: only "small" differs from 300x300.
            if (size == "small")
            {
                return await ReturnBackgroundImageLink(path, 148, 168, alternate);
            }
            else if (size == "medium")
            {
                return await ReturnBackgroundImageLink(path, 300, 300, alternate);
            }
            else
            {
                return await ReturnBackgroundImageLink(path, 300, 300, alternate);
            }
        }

        /// <summary>
        /// Turns an image file into a CSS background-image declaration. A file that reaches the box
        /// in both sides is resized and embedded as a base64 JPEG data URI. A file smaller in
        /// either side yields alternate, and a missing file yields "", so the caller writes no
        /// background at all. Decoding errors thrown by ResizeImageAsync are not caught here.
        /// </summary>
        public async Task<string> ReturnBackgroundImageLink(string path, int width, int height, string alternate)
        {
            if (System.IO.File.Exists(path))
            {
                byte[] resizedImageBytes = await ResizeImageAsync(path, width, height);
                
                // null is ResizeImageAsync's signal that the source is smaller than the box, not
                // an error.
                if (resizedImageBytes != null)
                {
                    string base64Image = Convert.ToBase64String(resizedImageBytes);
                    // The media type is always image/jpeg because ResizeImageAsync re-encodes with
                    // the JPEG encoder, whatever the source format was.
                    var imgLink = "data:image/jpeg;base64," + base64Image;

                    // Wraps the data URI in url('...') so the whole string can go into an inline
                    // style attribute.
                    return "background-image: url('" + imgLink.Replace("'", "\\'") + "')";
                }
                else
                {
                    return alternate;
                }
            }
            else
            {
                // No file means there is nothing to link to, so no fallback URL is returned
                // either.
                return "";
            }
        }

        /// <summary>
        /// Returns an image source for an img tag instead of a CSS declaration. Name cleaning and
        /// packaging probing match the three-argument MakeImgLinkBackground, but the boxes differ:
        /// "medium" fits 300x300, while "large" and any other value fit 600x600.
        /// </summary>
        public async Task<string> MakeImgLink(string brandName, string blendName, string size)
        {
            brandName = brandName.Replace("'", "");
            brandName = brandName.Replace(".", "");
            blendName = blendName.Replace("#", "");
            blendName = blendName.Replace("/", " or ");
            string webRootPath = _hostingEnvironment.WebRootPath;
            string photosPath = Path.Combine(webRootPath, "photos");
            string packaging = "2oz Tin"; //Default
            string imagePath = Path.Combine(photosPath, brandName, blendName, packaging, blendName + ".jpg");

            if (!System.IO.File.Exists(imagePath))
            {
                if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "50g Tin", blendName + ".jpg")))
                {
                    packaging = "50g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.75oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.75oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "3.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "3.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "Bulk", blendName + ".jpg")))
                {
                    packaging = "Bulk";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "100g Tin", blendName + ".jpg")))
                {
                    packaging = "100g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "Pouch", blendName + ".jpg")))
                {
                    packaging = "Pouch";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "500g", blendName + ".jpg")))
                {
                    packaging = "500g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "16oz", blendName + ".jpg")))
                {
                    packaging = "16oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "40g", blendName + ".jpg")))
                {
                    packaging = "40g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "8oz Tin", blendName + ".jpg")))
                {
                    packaging = "8oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "7oz", blendName + ".jpg")))
                {
                    packaging = "7oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "4oz", blendName + ".jpg")))
                {
                    packaging = "4oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "12oz", blendName + ".jpg")))
                {
                    packaging = "12oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "25g Tin", blendName + ".jpg")))
                {
                    packaging = "25g Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "2.5oz Tin", blendName + ".jpg")))
                {
                    packaging = "2.5oz Tin";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "14oz", blendName + ".jpg")))
                {
                    packaging = "14oz";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "other", blendName + ".jpg")))
                {
                    packaging = "other";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "250g", blendName + ".jpg")))
                {
                    packaging = "250g";
                }
                else if (System.IO.File.Exists(Path.Combine(photosPath, brandName, blendName, "1.4oz Tin", blendName + ".jpg")))
                {
                    packaging = "1.4oz Tin";
                }
            }
            string path = Path.Combine(photosPath, brandName, blendName, packaging, blendName + ".jpg");

            // Plain site-relative URL, returned when the image is smaller than the requested box.
            string alternate = $"/photos/{brandName}/{blendName}/{packaging}/{blendName}.jpg";

            if (size == "medium")
            {
                return await ReturnImageLink(path, 300, 300, alternate);
            }
            else if(size == "large")
            {
                return await ReturnImageLink(path, 600, 600, alternate);
            }
            else
            {
                return await ReturnImageLink(path, 600, 600, alternate);
            }
        }

        /// <summary>
        /// Counterpart of ReturnBackgroundImageLink that returns a bare URL. It gives the data URI
        /// when resizing succeeded, alternate when the source is too small, and
        /// "/photos/nopipe.jpg" when the file is missing, so an img tag always gets some source.
        /// </summary>
        public async Task<string> ReturnImageLink(string path, int width, int height, string alternate)
        {
            if (System.IO.File.Exists(path))
            {
                byte[] resizedImageBytes = await ResizeImageAsync(path, width, height);
                
                if (resizedImageBytes != null)
                {
                    string base64Image = Convert.ToBase64String(resizedImageBytes);
                    var imgLink = "data:image/jpeg;base64," + base64Image;

                    return (imgLink.Replace("'", "\\'") ?? "");
                }
                else
                {
                    return alternate;
                }
            }
            else
            {
                // Site-relative placeholder path, returned without checking that this file exists.
                return "/photos/nopipe.jpg";
            }
        }

        /// <summary>
        /// Loads the image and returns null when either side is below the box. Otherwise it scales
        /// the image to fit inside maxWidth by maxHeight, keeping its aspect ratio, and returns it
        /// encoded as JPEG bytes. For a 1000x600 source and the 148x168 box the ratio is about
        /// 1.667, larger than 148/168, so the width is pinned at 148 and the height becomes
        /// (int)(148/1.667) = 88, with the fraction cut off.
        /// </summary>
        public async Task<byte[]> ResizeImageAsync(string imagePath, int maxWidth, int maxHeight)
        {
            // The using disposes the decoded pixel buffer on every path, including the early null
            // return. A file ImageSharp cannot decode makes LoadAsync throw to the caller.
            using (var image = await SixLabors.ImageSharp.Image.LoadAsync<Rgba32>(imagePath))
            {
                int width = image.Width;
                int height = image.Height;
                // Both sides must reach the box. A 1000x200 image going into 300x300 returns null
                // because its height is short, even though it is wider than the box, and the
                // callers then serve the original file.
                if (width < maxWidth || height < maxHeight)
                {
                    return null;
                }
                // This is false only when the source exactly equals the box. The image then still
                // goes through Resize at its own size and is re-encoded as JPEG.
                if (width > maxWidth || height > maxHeight)
                {
                    // Resize images
                    double ratioSrc = (double)width / height;
                    // The side that is longer for the box's shape is pinned to it. For 1200x800 into
                    // 300x300 the ratio is 1.5, giving 300x200; for 800x1200 it gives 200x300. A
                    // square source into the "small" 148x168 box gives 148x148.
                    if (ratioSrc > (double)maxWidth / maxHeight)
                    {
                        width = maxWidth;
                        // The cast truncates, so the derived side can come out up to one pixel
                        // short of the exact proportion.
                        height = (int)(width / ratioSrc);
                    }
                    else
                    {
                        height = maxHeight;
                        // The else branch also covers a source whose ratio exactly equals the
                        // box's, pinning the height in that case.
                        width = (int)(height * ratioSrc);
                    }
                }

                // Resize
                image.Mutate(x => x.Resize(new ResizeOptions
                {
                    Size = new Size(width, height),
                    Mode = ResizeMode.Max
                }));

                // Save to memory stream
                using (var memoryStream = new MemoryStream())
                {
                    // ResizeMode.Max keeps the aspect ratio within the computed size, which
                    // already matches it, so the output has that size. Default JpegEncoder
                    // settings decide the quality, and ToArray copies the bytes out before the
                    // stream is disposed.
                    await image.SaveAsync(memoryStream, new JpegEncoder());

                    // Get the resized image data as a byte array
                    return memoryStream.ToArray();
                }

            }
        }

    }
}
