/*
 * Inherits every CardModel property and adds no members.
 */
namespace QuaraNo.Cms.Portal.Cards.Common
{
    public class CardViewModel : CardModel
    {
    }
}
