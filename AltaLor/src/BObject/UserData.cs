/*
 * Carries one user's id, group, organisation and name fields as plain get/set properties;
 * GetUserDataInfo returns this type.
 */
namespace AltaLor.BObject
{
	/// <summary>
	/// UserData の概要の説明です。
	/// </summary>
	public class UserData
	{
		private int userId = 0;
		/// <summary>
		/// String fields start as empty strings rather than null, so a new instance can be read
		/// without null checks; the two flags start false and the id starts at 0.
		/// </summary>
		private string groupCode = "";
		private string orgCode = "";
		private string lastName = "";
		private string givenName = "";
		private string groupName = "";
		private bool groupDbSet = false;
		private bool orgDbSet = false;

		public int UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		public string GroupCode
		{
			get { return groupCode; }
			set { groupCode = value; }
		}

		public string OrgCode
		{
			get { return orgCode; }
			set { orgCode = value; }
		}

		public string LastName
		{
			get { return lastName; }
			set { lastName = value; }
		}

		public string GivenName
		{
			get { return givenName; }
			set { givenName = value; }
		}

		public string GroupName
		{
			get { return groupName; }
			set { groupName = value; }
		}

		public bool GroupDbSet
		{
			get { return groupDbSet; }
			set { groupDbSet = value; }
		}

		public bool OrgDbSet
		{
			get { return orgDbSet; }
			set { orgDbSet = value; }
		}
	}
}
