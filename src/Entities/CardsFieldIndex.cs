namespace QuaraNo.Cms.Portal.Cards.Entities
{
	/// <summary>Enum definition for the index of the field in the fields index array in the entity.</summary>
	[global::QuaraNo.Orm.Entities.EnumEntityFieldReferenceAttribute(typeof(global::QuaraNo.Cms.Portal.Cards.Entities.CardsFields))]
	public enum CardsFieldIndex
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>FkCmsCardsDefinition</summary>
		FkCmsCardsDefinition,
		/// <summary>FkRelatedItem</summary>
		FkRelatedItem,
		/// <summary>Title</summary>
		Title,
		/// <summary>Message</summary>
		Message,
		/// <summary>ActionPath</summary>
		ActionPath,
		/// <summary>DateValidTill</summary>
		DateValidTill,
		/// <summary>DateCreated</summary>
		DateCreated,
		/// <summary>Quantity</summary>
		Quantity,
		/// <summary>UpdateHash</summary>
		UpdateHash,
	}
}
