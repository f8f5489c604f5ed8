using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Portal.Cards.Entities
{
    /// <summary>
    /// Maps a model property onto a column of the cms_cards table
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CardsFieldAttribute : EntityFieldAttribute
    {
        /// <summary>
        /// Instantiates a new <see cref="CardsFieldAttribute"/>
        /// </summary>
        /// <param name="index">The column to map onto</param>
        public CardsFieldAttribute(CardsFieldIndex index) : base(index)
        {
        }
    }
}
