/*
 * Marks a class, once and not for subclasses, with an optional authorization, numeric or textual,
 * and a relation kind.
 */
using System;

namespace QuaraNo.Cms.Portal.Cards.Common
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CartDefinitionAttribute: Attribute
    {
        public CartDefinitionAttribute() { }

        /// <summary>
        /// Each constructor sets at most one authorization property; the other stays null.
        /// </summary>
        public CartDefinitionAttribute(UInt32 fkAuthorization) 
        {
            FkAuthorization = fkAuthorization;
        }

        public CartDefinitionAttribute(String authorization)
        {
            Authorization = authorization;
        }

        public UInt32? FkAuthorization { get; private set; }

        public String? Authorization { get; private set; }

        /// <summary>
        /// Set by named argument; left unset it is Item, the zero value.
        /// </summary>
        public CardsDefinitionRelates Related { get;set;}
    }

    public enum CardsDefinitionRelates
    {
        Item = 0,
        General,
    }
}
