namespace Report.Code.ModelViewController.Model
{
   /// <summary>
   /// Implementation of the visitor pattern.
   /// </summary>
   public abstract class Visitable
   {
      /// <summary>
      /// Each model element passes itself to the visitor to handle.
      /// </summary>
      public abstract void accept(Visitor visitor);
   }
}
