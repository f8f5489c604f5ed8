namespace QuaraNo.Cms.Portal.Cards.Entities
{
	/// <summary>Enum definition for the index of the field in the fields index array in the entity.</summary>
	[global::QuaraNo.Orm.Entities.EnumEntityFieldReferenceAttribute(typeof(global::QuaraNo.Cms.Portal.Cards.Entities.CardsDefinitionFields))]
	public enum CardsDefinitionFieldIndex
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>Label</summary>
		Label,
		/// <summary>Relates</summary>
		Relates,
		/// <summary>FkNotifyAccount</summary>
		FkNotifyAccount,
		/// <summary>FkNotifyAuthorization</summary>
		FkNotifyAuthorization,
		/// <summary>FkNotifyMsgThread</summary>
		FkNotifyMsgThread,
		/// <summary>DateLast</summary>
		DateLast,
		/// <summary>DateCreated</summary>
		DateCreated,
		/// <summary>DateModified</summary>
		DateModified,
	}
}
