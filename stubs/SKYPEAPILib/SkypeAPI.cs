// Stand-in for the Skype desktop client's COM API (SKYPEAPILib), which these machines lack:
// only what the control uses, working on its own state. That state starts from skype.txt beside
// this assembly (or the file that SKYPE_STUB_STATE names); each line on standard input is a
// notification that the client would push; each command received is printed on standard output.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;

namespace SKYPEAPILib
{
	public enum SkypeAPIAttachmentStatus
	{
		apiAttachUnknown,
		apiAttachSuccess,
		apiAttachPendingAuthorization,
		apiAttachRefused,
		apiAttachNotAvailable
	}

	// The control indexes its status images with these values.
	public enum SkypeOnlineStatus
	{
		olsOffline,
		olsOnline,
		olsAway,
		olsNotAvailable,
		olsDoNotDisturb,
		olsInvisible,
		olsSkypeMe
	}

	public enum SkypeCallType
	{
		cltIncomingPSTN,
		cltOutgoingPSTN,
		cltIncomingP2P,
		cltOutgoingP2P
	}

	// Live calls have higher values than finished ones.
	public enum SkypeCallProgress
	{
		prgFinished,
		prgRinging,
		prgInProgress,
		prgOnHold
	}

	public delegate void AttachmentStatusHandler(SkypeAPIAttachmentStatus status);
	public delegate void UserStatusHandler(User user, SkypeOnlineStatus status);
	public delegate void NotifyHandler(string notification);
	public delegate void ErrorHandler(int code, string description);
	public delegate void CallStatusHandler(Call call, SkypeCallProgress status);

	public class User
	{
		public string Handle, FullName, DisplayName, Country;
		public SkypeOnlineStatus OnlineStatus;

		public User(string handle, string fullName, string displayName, string country, SkypeOnlineStatus status)
		{
			Handle = handle;
			FullName = fullName;
			DisplayName = displayName;
			Country = country;
			OnlineStatus = status;
		}
	}

	public class Call
	{
		public int Id, Duration;
		public string Sender, Target, PartnerDisplayName;
		public DateTime Time;
		public SkypeCallType Type;
		public SkypeCallProgress Progress;
	}

	public class SkypeAPI
	{
		// Skype's words for the online statuses, in the order of SkypeOnlineStatus.
		private static readonly string[] statusNames = { "OFFLINE", "ONLINE", "AWAY", "NA", "DND", "INVISIBLE", "SKYPEME" };

		public event AttachmentStatusHandler AttachmentStatus;
		public event UserStatusHandler UserStatus;
		public event NotifyHandler Notify;
		public event ErrorHandler Error;
		public event CallStatusHandler CallStatus;

		private string handle;
		private SkypeOnlineStatus status;
		private ArrayList friends = new ArrayList();
		private ArrayList calls = new ArrayList();

		public SkypeAPI()
		{
			string path = Environment.GetEnvironmentVariable("SKYPE_STUB_STATE");
			if (path == null)
				path = Path.Combine(Path.GetDirectoryName(typeof(SkypeAPI).Assembly.Location), "skype.txt");
			foreach (string line in File.ReadAllLines(path))
			{
				string[] fields = line.Split('|');
				if (fields[0] == "ME")
				{
					handle = fields[1];
					status = ParseStatus(fields[2]);
				}
				else if (fields[0] == "FRIEND")
					friends.Add(new User(fields[1], fields[2], fields[3], fields[4], ParseStatus(fields[5])));
				else if (fields[0] == "CALL")
					AddCall(fields[1], (SkypeCallType)Enum.Parse(typeof(SkypeCallType), fields[2]),
						DateTime.Parse(fields[3], CultureInfo.InvariantCulture), int.Parse(fields[4]), SkypeCallProgress.prgFinished);
			}
		}

		private static SkypeOnlineStatus ParseStatus(string text)
		{
			return (SkypeOnlineStatus)Array.IndexOf(statusNames, text);
		}

		private Call AddCall(string party, SkypeCallType type, DateTime time, int duration, SkypeCallProgress progress)
		{
			bool incoming = type == SkypeCallType.cltIncomingP2P || type == SkypeCallType.cltIncomingPSTN;
			Call call = new Call();
			call.Id = calls.Count + 1;
			call.Sender = incoming ? party : handle;
			call.Target = incoming ? handle : party;
			User friend = FindFriend(party);
			call.PartnerDisplayName = friend == null ? "" : friend.DisplayName;
			call.Type = type;
			call.Time = time;
			call.Duration = duration;
			call.Progress = progress;
			lock (this) calls.Add(call);
			return call;
		}

		private User FindFriend(string handle)
		{
			lock (this)
				foreach (User user in friends)
					if (user.Handle == handle)
						return user;
			return null;
		}

		private static void Command(string text)
		{
			Console.WriteLine(text);
		}

		public void Attach()
		{
			Command("ATTACH");
			new Thread(new ThreadStart(ReadInput)) { IsBackground = true }.Start();
			AttachmentStatus(SkypeAPIAttachmentStatus.apiAttachSuccess);
		}

		private void ReadInput()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
				Push(line);
		}

		public SkypeOnlineStatus CurrentUserStatus
		{
			get { return status; }
			set
			{
				Command("SET USERSTATUS " + statusNames[(int)value]);
				status = value;
			}
		}

		public User[] Friends
		{
			get
			{
				Command("SEARCH FRIENDS");
				lock (this) return (User[])friends.ToArray(typeof(User));
			}
		}

		public Call[] Calls
		{
			get
			{
				Command("SEARCH CALLS");
				lock (this) return (Call[])calls.ToArray(typeof(Call));
			}
		}

		public User GetUser(string handle)
		{
			Command("GET USER " + handle);
			User user = FindFriend(handle);
			return user != null ? user : new User(handle, "", "", "", SkypeOnlineStatus.olsOffline);
		}

		public void RemoveFriend(string handle)
		{
			Command("SET USER " + handle + " BUDDYSTATUS 1");
			lock (this) friends.Remove(FindFriend(handle));
			Notify("USER " + handle + " BUDDYSTATUS 1");
		}

		public void ClearCallHistory()
		{
			Command("CLEAR CALLHISTORY ALL");
			lock (this) calls.Clear();
		}

		// A friend's handle is a P2P call, "+" and digits a PSTN call, several handles a conference.
		public Call PlaceCall(string targets)
		{
			Command("CALL " + targets);
			string[] parties = targets.Split(',');
			foreach (string target in parties)
			{
				string party = target.Trim();
				bool number = parties.Length == 1 && party.Length > 1 && party[0] == '+'
					&& party.Substring(1).Trim("0123456789".ToCharArray()).Length == 0;
				if (!number && FindFriend(party) == null)
				{
					Error(1, "Cannot call " + party);
					return null;
				}
			}
			bool pstn = targets.StartsWith("+");
			Call call = AddCall(targets, pstn ? SkypeCallType.cltOutgoingPSTN : SkypeCallType.cltOutgoingP2P, DateTime.Now, 0, SkypeCallProgress.prgInProgress);
			CallStatus(call, call.Progress);
			return call;
		}

		// Moves the newest call that is in one of the given states to the new one.
		private void Alter(string command, SkypeCallProgress progress, params SkypeCallProgress[] from)
		{
			Command(command);
			Call call = null;
			lock (this)
				foreach (Call each in calls)
					if (Array.IndexOf(from, each.Progress) != -1)
						call = each;
			if (call == null)
				return;
			call.Progress = progress;
			if (progress == SkypeCallProgress.prgFinished)
				call.Duration = (int)(DateTime.Now - call.Time).TotalSeconds;
			CallStatus(call, progress);
		}

		public void Hangup()
		{
			Alter("HANGUP", SkypeCallProgress.prgFinished, SkypeCallProgress.prgRinging, SkypeCallProgress.prgInProgress, SkypeCallProgress.prgOnHold);
		}

		public void Hold()
		{
			Alter("HOLD", SkypeCallProgress.prgOnHold, SkypeCallProgress.prgInProgress);
		}

		public void Resume()
		{
			Alter("RESUME", SkypeCallProgress.prgInProgress, SkypeCallProgress.prgOnHold);
		}

		public void Answer()
		{
			Alter("ANSWER", SkypeCallProgress.prgInProgress, SkypeCallProgress.prgRinging);
		}

		public void OpenUserInfo(string handle)
		{
			Command("OPEN USERINFO " + handle);
		}

		// A notification as the client pushes it, in Skype's text form.
		public void Push(string line)
		{
			string[] words = line.Split(' ');
			if (words[0] == "ERROR")
				Error(int.Parse(words[1]), line.Substring(line.IndexOf(' ', 6) + 1));
			else if (words[0] == "USER" && words[2] == "ONLINESTATUS")
			{
				User user = FindFriend(words[1]);
				user.OnlineStatus = ParseStatus(words[3]);
				UserStatus(user, user.OnlineStatus);
			}
			else if (words[0] == "USER" && words[2] == "BUDDYSTATUS")
			{
				if (words.Length > 3 && words[3] == "3" && FindFriend(words[1]) == null)
					lock (this) friends.Add(new User(words[1], words[1], words[1], "", SkypeOnlineStatus.olsOffline));
				Notify(line);
			}
			else if (words[0] == "CALL" && words[2] == "RINGING")
			{
				Call call = AddCall(words[1], words[1].StartsWith("+") ? SkypeCallType.cltIncomingPSTN : SkypeCallType.cltIncomingP2P,
					DateTime.Now, 0, SkypeCallProgress.prgRinging);
				CallStatus(call, call.Progress);
			}
		}
	}
}
