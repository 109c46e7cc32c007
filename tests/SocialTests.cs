/*
 * Exercises the Facebook and Twitter singletons, where typed input plays the sign-in: a name signs
 * in as that user and empty input declines. Each test's constructor first puts its singleton back
 * into a known state.
 */
using System;
using System.Collections.Generic;
using EVDAFEN;
using Xunit;

public class FacebookTests
{
	private readonly FacebookManager _facebook		= FacebookManager.Instance;

	private readonly List<bool> _cancelled			= new List<bool>();

	public FacebookTests()
	{
		_facebook.Initialize("app", new[] { "email" }, new[] { "publish_actions" });
	}

	private void Authorize(string pInput)
	{
		// The handler records the cancelled flag that Authorized reports.
		Action<bool> handler		= _cancelled.Add;

		_facebook.Authorized += handler;
		Host.Run(pInput, () => _facebook.Authorize(() => { }));
		_facebook.Authorized -= handler;
	}

	[Fact]
	public void SignInGrantsPermissionsAndAnswersGraphRequests()
	{
		object answer				= null;

		Authorize("alice\n");
		_facebook.GraphGet("me", pResult => answer = pResult);

		Assert.Equal(new[] { false }, _cancelled);
		Assert.Equal("alice", _facebook.UserId);
		Assert.True(_facebook.HasAllPermissions);
		Assert.True(_facebook.HasBasicInformation);
		Assert.Equal("alice", ((Dictionary<string, object>)answer)["user"]);
	}

	[Fact]
	public void CancelledSignInLeavesPermissionsMissing()
	{
		Authorize("");

		Assert.Equal(new[] { true }, _cancelled);
		Assert.False(_facebook.HasPermission("email"));
		// An empty list counts as held even when nothing was granted.
		Assert.True(_facebook.HasPermissions(new string[0]));
	}
}

public class TwitterTests
{
	private readonly TwitterManager _twitter		= TwitterManager.Instance;

	public TwitterTests()
	{
		// A declined sign-in leaves the user signed out.
		Host.Run("", () => _twitter.Authorize(pOk => { }));
	}

	[Fact]
	public void TweetSignsInFirstAndPosts()
	{
		Assert.Contains("@bob: hello", Host.Run("bob\n", () => _twitter.Tweet("hello")));
	}

	[Fact]
	public void TweetPostsOnlyWhenSignedIn()
	{
		// With no input, the sign-in inside Tweet is declined and nothing posts. Once carol is
		// signed in, the next tweet skips sign-in.
		Assert.DoesNotContain(": lost", Host.Run("", () => _twitter.Tweet("lost")));

		Host.Run("carol\n", () => _twitter.Tweet("one"));
		var second					= Host.Run("", () => _twitter.Tweet("two"));

		Assert.Contains("@carol: two", second);
		Assert.DoesNotContain("sign-in", second);
	}
}
