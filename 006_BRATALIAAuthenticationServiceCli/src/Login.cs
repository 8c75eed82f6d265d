/*
 * Holds a user ID, a password kept as a SecureString and a domain, turning any null input into an
 * empty string or an empty SecureString so none of the three getters returns null. Equals compares
 * the domain and user ID as strings and the passwords through the extension's Compare.
 */
using System.Security;

namespace BRATALIA.AuthenticationService.ClientUserContext
{
	public class Login
	{
		public Login()
		{
			user = "";
			pass = new SecureString();
			dom = "";
		}

		/// <summary>
		/// With the error flag set, any call to this constructor fails to compile, so callers must
		/// pass a SecureString.
		/// </summary>
		[System.Obsolete("This property is obsolete. Change type used for password storage to SecureString.", true)]
		public Login(string userID, string password, string domain)
		{
			if (userID == null)
			{
				userID = "";
			}
			UserID = userID;
			if (password == null)
			{
				password = "";
			}
			SecurePassword = SecureStringExtention.SecureStringExtention.ConvertToSecureString(password);
			if (domain == null) 
			{
				domain = "";
			}
			Domain = domain;
		}

		public Login(string userID, SecureString password, string domain)
		{
			if (userID == null)
			{
				userID = "";
			}
			UserID = userID;
			if (password == null)
			{
				password = new SecureString();
			}
			SecurePassword = password;
			if (domain == null) 
			{
				domain = "";
			}
			Domain = domain;
		}

		/// <summary>
		/// The password reference is copied, so both objects share one SecureString and a change
		/// made through either is seen by both.
		/// </summary>
		public Login(Login login)
		{
			this.user = login.UserID;
			this.pass = login.SecurePassword;
			this.dom = login.Domain;
		}

		public string UserID
		{
			get
			{
				return user;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				user = value;
			}
		}

		/// <summary>
		/// Any use is also a compile error; reading it would turn the protected password back into
		/// a plain string.
		/// </summary>
		[System.Obsolete("This property is obsolete. Use SecurePassword instead.", true)]
		public string Password
		{
			get
			{
				return SecureStringExtention.SecureStringExtention.ConvertToString(pass);
			}
			set
			{
				pass = SecureStringExtention.SecureStringExtention.ConvertToSecureString(value);
			}
		}

		public SecureString SecurePassword
		{
			get
			{
				return pass;
			}
			set
			{
				if (value == null)
				{
					value = new SecureString();
				}
				pass = value;
			}
		}

		public string Domain
		{
			get
			{
				return dom;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				dom = value;
			}
		}

		/// <summary>
		/// The exact runtime types must match, so a subclass instance never equals a base Login.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null || this.GetType() != o.GetType())
			{
				return false;
			}

			Login l = (Login)o;
			if (l.Domain != null && !l.Domain.Equals(this.Domain))
				return false;
			if (l.SecurePassword != null && !SecureStringExtention.SecureStringExtention.Compare(l.SecurePassword, this.SecurePassword))
				return false;
			if (l.UserID != null && !l.UserID.Equals(this.UserID))
				return false;

			return true;
		}

		private string user;
		private SecureString pass;
		private string dom;
	}
}
