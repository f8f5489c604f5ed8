using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using QuaraNo.Cms.Authentication;
using QuaraNo.Cms.Common;
using QuaraNo.Cms.Controllers;
using QuaraNo.Cms.Portal.Cards.Common;
using QuaraNo.Cms.Portal.Controllers;
using QuaraNo.Cms.Session;

namespace QuaraNo.Cms.Portal.Cards.Controllers
{
    /// <summary>
    /// Implements the AJAX controller for the Cms card feature
    /// </summary>
    [AuthorizationRequired(
        CmsAuthorizationRoles.User |
        CmsAuthorizationRoles.Employee |
        CmsAuthorizationRoles.Administrator
    )]
    public class CmsCardController : PortalControllerBase
    {
        /// <summary>
        /// The card helper to use in the request proces
        /// </summary>
        public readonly CardHelper CardHelper;

        /// <summary>
        /// Instatiates a new <see cref="CmsCardController"/>
        /// </summary>
        /// <param name="requestContext">The request context this method executes in</param>
        /// <param name="cardHelper">The card helper to use in the request proces</param>
        public CmsCardController(
            CmsRequestContext requestContext,
            CardHelper cardHelper)
            : base(requestContext) {

            this.CardHelper = cardHelper;
        }

        /// <summary>
        /// Returns a paged overview of the cards
        /// </summary>
        /// <param name="model">The paging model of the request</param>
        /// <returns>The card overview</returns>
        [AjaxRequest]
        [SessionUpdate]
        [SessionRequestValidator]
        public IActionResult CardsOverview(
            [FromBody] AutoloadModel model)
        {
            // The same model serves as the helper's query input and as the pager model, so the
            // returned page matches the slice that was requested.
            return Autoload(
                recordset: CardHelper.GetOverview(
                    this.RequestContext, model),
                pagerModel: model);
        }

        /// <summary>
        /// Deletes the indicated card
        /// </summary>
        /// <param name="model">The model identifying the card to delete</param>
        /// <returns>A verbose response result</returns>
        [AjaxRequest]
        [SessionUpdate]
        [SessionRequestValidator]
        public IActionResult CardDecline(
            [FromBody] CardViewModel model)
        {
            // Id is nullable, so a missing body and a missing Id are both rejected before the
            // helper is called.
            if (model == null || !model.Id.HasValue)
            {
                throw new InvalidRequestException();
            }

            // The response is created before the decline. If Decline throws, this response is
            // never returned.
            VerboseResponseResult response = CreateResponse();

            CardHelper.Decline(this.RequestContext, model);

            // Success is set only when Decline returns without throwing.
            response.Succes = true;

            return Json(response);
        }
    }
}
