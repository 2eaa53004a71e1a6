using System.Threading;

namespace DCMPMIFDNNKFAHMFGLEEHAMENGHPFFFDAAKO
{
	public interface IApplicationTask
	{
		void Run(CancellationToken cancellationToken);
	}
}
