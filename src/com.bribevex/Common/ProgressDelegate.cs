/*
 * Progress callback reporting a total file size and the amount processed.
 */
namespace com.bribevex.Common
{
	public delegate void ProgressDelegate(long fileSize, long processSize);
}
