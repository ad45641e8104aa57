namespace Report.Code.ModelViewController.Model
{
   /// <summary>
   /// Implementation of the visitor pattern: one visit method per kind of tree node.
   /// </summary>
   public abstract class Visitor
   {
      public abstract void visit(TreeFile file);

      public abstract void visit(TreeDirectory dir);
   }
}
