using System;
using System.Collections.Generic;
using QuaraNo.Cms.Common;
using QuaraNo.Cms.Portal.Cards.Entities;
using QuaraNo.Cms.Session;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Portal.Cards.Common
{
    /// <summary>
    /// Reads and declines the cards an account is notified of
    /// </summary>
    public class CardHelper
    {
        /// <summary>
        /// The card switches in force
        /// </summary>
        public readonly CardSettings CardSettings;

        /// <summary>
        /// The database that holds the cards
        /// </summary>
        public readonly EntityDatabase Database;

        /// <summary>
        /// Instantiates a new <see cref="CardHelper"/>
        /// </summary>
        /// <param name="cardSettings">The card switches in force</param>
        /// <param name="database">The database that holds the cards</param>
        public CardHelper(CardSettings cardSettings, EntityDatabase database)
        {
            this.CardSettings = cardSettings;
            this.Database = database;
        }

        /// <summary>
        /// Returns the open, valid cards of the request's account, newest first
        /// </summary>
        /// <param name="requestContext">The request context this method executes in</param>
        /// <param name="model">The slice of the overview to return</param>
        /// <returns>The cards in the slice, none when cards are disabled</returns>
        public IEnumerable<CardViewModel> GetOverview(CmsRequestContext requestContext, AutoloadModel model)
        {
            if (this.CardSettings.Disable)
            {
                return Array.Empty<CardViewModel>();
            }

            String emptyCardFilter = this.CardSettings.ShowEmptyCard
                ? ""
                : $"AND ({CardsFields.Quantity} IS NULL OR {CardsFields.Quantity} <> 0) ";

            return this.Database.Select<CardViewModel>(
                $"FROM {CardsFields.TableName} {CardsFields.Relations.Notifications} " +
                $"WHERE {CardsNotificationFields.FkCmsAccount} = @account " +
                $"AND {CardsNotificationFields.DateDeclined} IS NULL " +
                $"AND {CardsNotificationFields.DateRemoved} IS NULL " +
                $"AND ({CardsFields.DateValidTill} IS NULL OR {CardsFields.DateValidTill} > @now) " +
                emptyCardFilter +
                $"ORDER BY {CardsNotificationFields.DateCreated} DESC, {CardsNotificationFields.Id} DESC " +
                "LIMIT @limit OFFSET @offset",
                new { account = requestContext.AccountId, now = DateTime.Now, limit = model.Limit, offset = model.Offset });
        }

        /// <summary>
        /// Declines the request account's card that the model identifies
        /// </summary>
        /// <param name="requestContext">The request context this method executes in</param>
        /// <param name="model">The model identifying the card to decline</param>
        /// <exception cref="InvalidRequestException">The account has no such card that is not declined yet</exception>
        public void Decline(CmsRequestContext requestContext, CardViewModel model)
        {
            Int32 declined = this.Database.Execute(
                $"UPDATE {CardsNotificationFields.TableName} " +
                $"SET {CardsNotificationFields.DateDeclined.Name} = @now, {CardsNotificationFields.DateModified.Name} = @now " +
                $"WHERE {CardsNotificationFields.Id} = @id " +
                $"AND {CardsNotificationFields.FkCmsAccount} = @account " +
                $"AND {CardsNotificationFields.DateDeclined} IS NULL",
                new { now = DateTime.Now, id = model.Id, account = requestContext.AccountId });

            if (declined == 0)
            {
                throw new InvalidRequestException();
            }
        }
    }
}
