// Stand-in for ABP's Bootstrap tag-helper package, which no registry serves here: the form attributes
// and the abp-dynamic-form tag helper that the module's modals use.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    /// <summary>
    /// Shows the property as a select whose options are the page model's property of this name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsAttribute(string itemsListPropertyName) : Attribute
    {
        public string ItemsListPropertyName { get; } = itemsListPropertyName;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInputAttribute : Attribute
    {
    }

    /// <summary>
    /// A form posting back to the current URL, with the tag's own content, then a field for each
    /// property of the model: labelled by its localized Display name, hidden for [HiddenInput],
    /// read-only for [ReadOnlyInput], a select for [SelectItems] and required for [Required].
    /// </summary>
    [HtmlTargetElement("abp-dynamic-form")]
    public class AbpDynamicFormTagHelper(IHtmlGenerator generator) : TagHelper
    {
        [HtmlAttributeName("abp-model")]
        public ModelExpression Model { get; set; }

        [ViewContext]
        [HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            var request = ViewContext.HttpContext.Request;
            output.TagName = "form";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Attributes.SetAttribute("method", "post");
            output.Attributes.SetAttribute("action", request.Path + request.QueryString);
            output.Content.AppendHtml(await output.GetChildContentAsync().ConfigureAwait(false));
            foreach (var field in Model.ModelExplorer.Properties)
            {
                var property = field.Metadata.ContainerType.GetProperty(field.Metadata.PropertyName);
                var name = Model.Name + "." + property.Name;
                if (property.IsDefined(typeof(HiddenInputAttribute)))
                {
                    output.Content.AppendHtml(generator.GenerateHidden(ViewContext, field, name, field.Model, false, null));
                    continue;
                }
                var attributes = new Dictionary<string, object>();
                if (property.IsDefined(typeof(RequiredAttribute)))
                {
                    attributes["required"] = "required";
                }
                if (property.IsDefined(typeof(ReadOnlyInputAttribute)))
                {
                    attributes["readonly"] = "readonly";
                }
                var selectItems = property.GetCustomAttribute<SelectItemsAttribute>();
                var pageModel = ViewContext.ViewData.Model;
                IHtmlContent input = selectItems == null
                    ? generator.GenerateTextBox(ViewContext, field, name, field.Model, null, attributes)
                    : generator.GenerateSelect(ViewContext, field, null, name,
                        (IEnumerable<SelectListItem>)pageModel.GetType().GetProperty(selectItems.ItemsListPropertyName).GetValue(pageModel), false, attributes);
                output.Content.AppendHtml("<div>");
                output.Content.AppendHtml(generator.GenerateLabel(ViewContext, field, name, null, null));
                output.Content.AppendHtml(input);
                output.Content.AppendHtml("</div>");
            }
            output.Content.AppendHtml(generator.GenerateAntiforgery(ViewContext));
            output.Content.AppendHtml("<button type=\"submit\">Save</button>");
        }
    }
}
