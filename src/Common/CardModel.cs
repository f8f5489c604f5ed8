/*
 * Card data with four nullable properties: id, title, message and action path, each tagged with an
 * attribute giving its field index.
 */
using System;
using QuaraNo.Cms.Portal.Cards.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Portal.Cards.Common
{
    public class CardModel
    {
        /// <summary>
        /// Only Id carries EntityProjector and a notification-field index instead of a CardsField
        /// index.
        /// </summary>
        [EntityProjector(true)]
        [CardsNotificationField(CardsNotificationFieldIndex.Id)]
        public UInt32? Id { get; set; }
        [CardsField(CardsFieldIndex.Title)]
        public String? Title { get; set; }
        [CardsField(CardsFieldIndex.Message)]
        public String? Message { get; set; }
        [CardsField(CardsFieldIndex.ActionPath)]
        public String? ActionPath { get; set; }
    }
}
