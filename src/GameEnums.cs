/// <summary>
/// Declares enums for alert kinds, the page reached, reward kinds, sign-in events and social
/// actions.
/// </summary>
public enum AlertType {
	None,
	Quit,
	Rate,
	Share
}

public enum ReachedPage {
	None,
	Menu,
	InGame,
	LevelComplete,
	LevelFail,
	Others
}

public enum RewardType {
	None,
	Coins,
	Unlock,
	WatchToResume,
	DoubleReward,
	WatchToResume1
}

public enum SignInEvent {
	None,
	LeaderBoard,
	Achievement
}

public enum SocialEnumType {
	Like,
	Subscribe,
	Follow
}
