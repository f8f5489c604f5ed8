// Stand-in for the CMS framework (QuaraNo.Cms) and the portal's sign-in and session, which can't be had: only the members the cards module calls.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms.Authentication;
using QuaraNo.Cms.Common;
using QuaraNo.Cms.Controllers;
using QuaraNo.Cms.Session;

namespace QuaraNo.Cms.Authentication
{
    [Flags]
    public enum CmsAuthorizationRoles { None = 0, User = 1, Employee = 2, Administrator = 4 }

    public class AuthorizationRequiredAttribute(CmsAuthorizationRoles roles) : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            if ((context.HttpContext.RequestServices.GetRequiredService<CmsRequestContext>().Roles & roles) == 0)
                context.Result = new StatusCodeResult(StatusCodes.Status403Forbidden);
        }
    }
}

namespace QuaraNo.Cms.Session
{
    // Signs in from the headers X-Cms-Account (account id) and X-Cms-Roles (role names, comma-separated).
    public class CmsRequestContext
    {
        public CmsRequestContext(IHttpContextAccessor accessor)
        {
            var headers = accessor.HttpContext!.Request.Headers;
            this.AccountId = UInt32.TryParse(headers["X-Cms-Account"], out var id) ? id : null;
            this.Roles = Enum.TryParse(headers["X-Cms-Roles"], out CmsAuthorizationRoles roles) ? roles : CmsAuthorizationRoles.None;
        }

        public UInt32? AccountId { get; }
        public CmsAuthorizationRoles Roles { get; }
    }

    public class SessionRequestValidatorAttribute : Attribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            if (context.HttpContext.RequestServices.GetRequiredService<CmsRequestContext>().AccountId == null)
                context.Result = new StatusCodeResult(StatusCodes.Status401Unauthorized);
        }
    }

    public class SessionUpdateAttribute : Attribute { }
}

namespace QuaraNo.Cms.Common
{
    public class AutoloadModel
    {
        public Int32 Offset { get; set; }
        public Int32 Limit { get; set; }
    }

    public class InvalidRequestException : Exception { }
}

namespace QuaraNo.Cms.Controllers
{
    public class AjaxRequestAttribute : Attribute { }

    public class VerboseResponseResult { public Boolean Succes { get; set; } }
}

namespace QuaraNo.Cms.Portal.Controllers
{
    public abstract class PortalControllerBase(CmsRequestContext requestContext) : Controller
    {
        public CmsRequestContext RequestContext { get; } = requestContext;

        protected IActionResult Autoload<T>(IEnumerable<T> recordset, AutoloadModel pagerModel) =>
            this.Json(new { records = recordset, offset = pagerModel.Offset, limit = pagerModel.Limit });

        protected VerboseResponseResult CreateResponse() => new();

        public override void OnActionExecuted(ActionExecutedContext context)
        {
            if (context.Exception is not InvalidRequestException) return;
            context.Result = this.BadRequest();
            context.ExceptionHandled = true;
        }
    }
}
