using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.HP.App.AppConstants;
using Com.HP.App.HPTools.HPDebug;

namespace HPAppTools
{
	/// <summary>
	/// Checks email addresses and host names by their characters only. No lookup is made.
	/// </summary>
	public class NetArgValidate
	{
		protected static readonly Object objectLockCheck = new Object();

		//
		// static variables
		//
		private static NetArgValidate instance = null;

		/// <summary>
		/// Creates one shared instance on first use. The lock stops two threads from each creating
		/// one.
		/// </summary>
		public static NetArgValidate Instance()
		{
			lock (objectLockCheck)
			{
				if (instance == null)
				{
                    instance = new NetArgValidate();

				}
				return instance;
			}
		}

		/* syntax based on the RFC 822 address format
		 * local-part@domain
		 * local-part is case sensitive, but can be written with dots, not separated by adjacent dots
		 * domain can be a host-name, a numeric host address (bracketed with [ ]),
		 *   or a group list label: any sequence of printable ASCII chars, not including spaces [ ] . ; :
		 *
		 * returns integer
		 * 0 == pass
		 * -1 == email too small
		 * -2 == no @, or @ is the first or last char
		 * -3 == name starts with a dot
		 * -4 == prohibited chars before or after @
		 * -5 == name ends with a dot
		 * -6 == dot or colon right after @
		 * -7 == domain ends with a dot or colon
		 * -8 == no dot or colon in domain
		 * -9 == two consecutive dots in domain
		 * -10 == improper domain ip address
		 *
		 */

		public int ValidateEmailAddress(String emailAddress)
		{
			// A null address throws here instead of returning a code.
			if (emailAddress.Length < 5)  // a@b.c is minimum length
				return -1;
			// Only the first @ is found. A later @ is part of the domain and returns -4 through
			// restrictedAfter.
			int commat = emailAddress.IndexOf('@');
			if ((commat.Equals(-1))
				||
				(commat.Equals(0))
				||
				(commat.Equals(emailAddress.Length-1)))  // test @ symbol validity
			{
				return -2;
			}
			if (emailAddress[0].Equals('.'))  // first char cannot be DOT
				return -3;
			String restrictedPrior = " ():";  // these are a list of prohibited chars before the @
			String restrictedAfter = " ;?!(){}^|\\/'*@";  // prohibited chars after @
			// Both tests skip the @ position itself, so only a second @ is caught.
			for (int i=0; i<emailAddress.Length; i++)
			{
				if (i<commat)
				{
					if (restrictedPrior.Contains(emailAddress[i].ToString()))
						return -4;
				}
				if (i>commat)
				{
					if (restrictedAfter.Contains(emailAddress[i].ToString()))
						return -4;
				}
			}
			// The -2 check makes commat at least 1, so commat-1 is in range.
			if (emailAddress[commat-1].Equals('.'))  // dot right before @
				return -5;
			// This is never empty, because @ is not the last character.
			String domain = emailAddress.Substring(commat+1);
			if ((domain[0].Equals('.')) 
				||
				(domain[0].Equals(':')))  // first char after @ cant be dot or colon
				return -6;
			if ((domain[domain.Length-1].Equals('.')) 
				||
				(domain[domain.Length-1].Equals(':')))  // last char cant be dot or colon
				return -7;
			if ((!domain.Contains("."))&&(!domain.Contains(":")))  // at least one dot or colon must exist in domain
				return -8;
			if (domain.Contains(".."))  // dont want double dot in domain
				return -9;
			bool ipDomain = true;
			int dotcount = 0;
			for (int i=0; i<domain.Length; i++)
			{
				if ((!Char.IsDigit(domain[i])) &
					(domain[i]!='[') &
					(domain[i]!=']') &
					(domain[i]!='-') &
					(domain[i]!='.'))
					ipDomain = false;
				if (domain[i]=='.')
					dotcount = dotcount + 1;
			}
			if ((ipDomain) && (dotcount != 3))
				return -10;
			return 0;
		}

		private void TestEmailAddress(String emailAddress)
		{
			int retCode = ValidateEmailAddress(emailAddress);
			if (retCode.Equals(0))
				Console.WriteLine(emailAddress + " is valid.");
			else
			{
				Console.WriteLine(emailAddress + " is invalid. Error code: " + retCode);
			}
		}

		/* syntax based on rfc 1123
		 * domain labels separated by dots
		 * no distinction between upper and lower case
		 * a name starting with a digit is treated as an IP address:
		 *   either four dot separated parts, or parts separated by colons
		 */
		public bool ValidateHostname(String hostname)
		{
			// A null host name throws. An empty one is rejected.
			if (hostname.Length.Equals(0))
				return false;
			int dots = 0;
			int colons = 0;
			bool ip = false;
			// A leading digit forces the IP rules, so "1mail.com" fails at its first letter.
			if (Char.IsDigit(hostname[0]))
				ip = true;
			if (ip)
			{
				for(int i=0; i<hostname.Length; i++)
				{
					if ((Char.IsDigit(hostname[i]))
						||(hostname[i] == '-')
						||(hostname[i] == '.'))
					{
						if (hostname[i] == '.')
							dots = dots + 1;
					}
					else
						if ((Char.IsDigit(hostname[i]))
							||(hostname[i] == '-')
							||(hostname[i] == ':'))
					{
						if (hostname[i] == ':')
							colons = colons + 1;
					}
					else
						return false;
				}
				// Dots and colons cannot be mixed. The name needs exactly three dots and no
				// colons, or any number of colons and no dots. Part values and lengths are not
				// checked.
				if (((dots == 3) && (colons == 0)) 
					|| ((dots == 0) && (colons > 0)))
					return true;
				return false;
			}
			else
			{
				for(int i=0; i<hostname.Length; i++)
				{
					// Char.IsLetterOrDigit also accepts non-ASCII letters and digits.
					if (Char.IsLetterOrDigit(hostname[i])
						|| (hostname[i] == '-'))
					{
						;  // do nothing, character is ok
					}
					else
						if (hostname[i] == '.')
					{
						dots = dots + 1; 
					}
					else
						return false;
				}
				if (dots == 0)  // must at least have one dot in bob.xyz
					return false;
				return true;
			}
		}

		private void TestHostname(String hostname)
		{
			if (ValidateHostname(hostname))
				Console.WriteLine (hostname + " is valid.");
			else
				Console.WriteLine (hostname + " is invalid.");
		}

		/// <summary>
		/// Results only go to the console. Nothing is asserted.
		/// </summary>
		private void UnitTest(object sender, EventArgs e)
		{
			TestEmailAddress("jane.doe@corp.example");
			TestEmailAddress("jane@203.0.113.64");
			TestEmailAddress("jane@1500::0008:3200:64");
			TestEmailAddress("abc@def.ghi");
			TestEmailAddress("*abc.def*@[203.0.113.2]");
			TestEmailAddress("a7!#+/=??_'asdb@spam.com");
			TestEmailAddress("jane.doe@.example");
			TestEmailAddress("jane.doe.@corp.example");
			TestEmailAddress("jane.doe@.");
			TestEmailAddress("jane.@.");
			TestEmailAddress("jane.d@hostname@four.example");
			TestEmailAddress(".abc@def.com");
			TestEmailAddress("abc.@def.com");
			TestEmailAddress("abc(ade)@def.com");
			TestEmailAddress("abc@[123.123]");
			TestHostname("203.0.113.43");
			TestHostname("mail.corp.example");
			TestHostname("mail.site.corp.example");
			TestHostname("mail.com");
			TestHostname("mail");  //false
			TestHostname("1mail.com");  //false
			TestHostname("203.0x.113.128");  //false

		}
	}
}
