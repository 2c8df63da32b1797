/*
 * Checks that the experiment 3 graph takes its title from the axes table, and that Close only
 * hides the form without disposing it, so a later Show makes it visible again.
 */
using Xunit;

namespace XNAStuding.Tests
{
    public class GraphTests
    {
        [Fact]
        public void Graph_TitleNamesAxes_ClosingHides_ShowBringsBack()
        {
            using (var graph = new Graph(3))
            {
                Assert.Equal("Inclined Plane Motion: sin θ against 992/t²", graph.Text);
                graph.Show();
                graph.Close();
                Assert.False(graph.Visible);
                Assert.False(graph.IsDisposed);
                graph.Show();
                Assert.True(graph.Visible);
            }
        }
    }
}
