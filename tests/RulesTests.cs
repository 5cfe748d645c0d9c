using System;
using System.IO;
using MelsatiaSkypePlugin;
using SKYPEAPILib;
using Xunit;

public class RulesTests
{
	static CallInfo Call(SkypeCallProgress progress, int day, SkypeCallType type)
	{
		// Only progress, day and call type vary, so each assertion isolates one sort key.
		return new CallInfo(0, "a", "b", "", new DateTime(2026, 1, day), 0, progress, type);
	}

	[Fact]
	public void CallComparerPutsLiveCallsFirstThenOlderThenHigherType()
	{
		CallComparer comparer = new CallComparer();
		CallInfo finishedOld = Call(SkypeCallProgress.prgFinished, 1, SkypeCallType.cltOutgoingP2P);
		// A live call sorts before a finished one even when it is newer. Among finished calls the
		// older comes first. At the same time, the higher type value comes first, so
		// cltOutgoingP2P (3) precedes cltIncomingPSTN (0). Equal keys compare as 0.
		Assert.True(comparer.Compare(Call(SkypeCallProgress.prgInProgress, 2, SkypeCallType.cltOutgoingP2P), finishedOld) < 0);
		Assert.True(comparer.Compare(finishedOld, Call(SkypeCallProgress.prgFinished, 2, SkypeCallType.cltOutgoingP2P)) < 0);
		Assert.True(comparer.Compare(finishedOld, Call(SkypeCallProgress.prgFinished, 1, SkypeCallType.cltIncomingPSTN)) < 0);
		Assert.Equal(0, comparer.Compare(finishedOld, Call(SkypeCallProgress.prgFinished, 1, SkypeCallType.cltOutgoingP2P)));
	}

	[Fact]
	public void ContactNameComparerUsesFullNameElseHandle()
	{
		ContactNameComparer comparer = new ContactNameComparer();
		UserEntry zed = new UserEntry(new SkypeUser("aaa", "Zed", "", "", SkypeOnlineStatus.olsOnline));
		UserEntry noName = new UserEntry(new SkypeUser("bob", "", "", "", SkypeOnlineStatus.olsOnline));
		// With no full name, bob is compared by handle and still sorts before Zed, so the
		// comparison is not plain ordinal, where 'Z' precedes 'b'.
		Assert.True(comparer.Compare(noName, zed) < 0);
		Assert.True(comparer.Compare(zed, noName) > 0);
	}

	[Fact]
	public void ImageSettingsAreWrittenOnFirstStartAndReadLater()
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		// A folder without a settings file makes ReadInfo throw, while Initialize writes the
		// defaults there for ReadInfo to find.
		Assert.ThrowsAny<IOException>(() => ZMSkypeImages.ReadInfo(folder));

		SkypeImageCache.Instance.Initialize(folder);
		Assert.Equal(new ZMSkypeImages().HeaderColor.ToColor(), ZMSkypeImages.ReadInfo(folder).HeaderColor.ToColor());

		ZMSkypeImages images = ZMSkypeImages.ReadInfo(folder);
		images.HeaderColor = new ZMColor(1, 2, 3);
		images.BackgroundColor = new ZMColor(4, 5, 6);
		images.Save();
		// Initialize reads the saved file again, so the cache reports the edited colours.
		SkypeImageCache.Instance.Initialize(folder);
		Assert.Equal(System.Drawing.Color.FromArgb(1, 2, 3), SkypeImageCache.Instance.HeaderColor);
		Assert.Equal(System.Drawing.Color.FromArgb(4, 5, 6), SkypeImageCache.Instance.BackgroundColor);
		Directory.Delete(folder, true);
	}
}
