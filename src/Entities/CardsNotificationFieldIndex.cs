namespace QuaraNo.Cms.Portal.Cards.Entities
{
	/// <summary>Enum definition for the index of the field in the fields index array in the entity.</summary>
	[global::QuaraNo.Orm.Entities.EnumEntityFieldReferenceAttribute(typeof(global::QuaraNo.Cms.Portal.Cards.Entities.CardsNotificationFields))]
	public enum CardsNotificationFieldIndex
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>FkCmsCards</summary>
		FkCmsCards,
		/// <summary>FkCmsAccount</summary>
		FkCmsAccount,
		/// <summary>DateCreated</summary>
		DateCreated,
		/// <summary>DateRead</summary>
		DateRead,
		/// <summary>DateDeclined</summary>
		DateDeclined,
		/// <summary>DateModified</summary>
		DateModified,
		/// <summary>DateRemoved</summary>
		DateRemoved,
	}
}
