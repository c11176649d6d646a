/*
 * Immutable pair of double Pre and Post values kept unrounded, unlike PidFilter, with ToString
 * printing both.
 */
namespace Calvalin.E3.Model.Converters
{
  public struct CutoffFrequencyFilter
  {
    public readonly double Pre, Post;

    public CutoffFrequencyFilter(double pre, double post)
    {
      Pre = pre;
      Post = post;
    }

    public override string ToString()
    {
      return $@"Pre={Pre}, Post={Post}";
    }
  }
}
