namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface ILocalizer<in TKey>
	{
		string GetString(TKey key);
		string GetString(TKey key, string culture);
	}
}
