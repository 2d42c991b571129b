// The languages the game is shown in, numbered from 0 in declaration order.
public enum Languages
{
	ARABIC,
	CHINESE,
	ENGLISH,
	FRENCH,
	GERMAN,
	INDONESIAN,
	ITALIAN,
	JAPANESE,
	KOREAN,
	PORTUGUESE,
	RUSSIAN,
	SPANISH
}
