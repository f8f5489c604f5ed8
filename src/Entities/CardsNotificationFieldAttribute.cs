using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Portal.Cards.Entities
{
    /// <summary>
    /// Maps a model property onto a column of the cms_cards_notification table
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CardsNotificationFieldAttribute : EntityFieldAttribute
    {
        /// <summary>
        /// Instantiates a new <see cref="CardsNotificationFieldAttribute"/>
        /// </summary>
        /// <param name="index">The column to map onto</param>
        public CardsNotificationFieldAttribute(CardsNotificationFieldIndex index) : base(index)
        {
        }
    }
}
