namespace AALLKJEBKOBONOGLKOMJHOEFCOBKPPGBLABA
{
	public enum SearchOperator
	{
		And,
		Or,
		Near
	}
}
