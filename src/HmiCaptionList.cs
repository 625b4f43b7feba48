/*
 * Bundles one language's code and title with seven collections of display property values
 * (captions, frames, timer counters, arrows, alerts, homes and template bases). CopyObject builds
 * a new instance, copies the two strings, and fills the copy's own collections in order with each
 * source element's CopyObject result, so the copy and the source never share a collection
 * instance.
 */
namespace ZenteTra
{
    public class HmiCaptionList
    {
		public string LanguageCode;
		public string LanguageTitle;
		/// <summary>
		/// Each collection is created with the instance, so CopyObject can add to the copy's
		/// collections without creating them first.
		/// </summary>
		public HmiPropertyValues Captions = new HmiPropertyValues();
		public FramePropertyValues Frames = new FramePropertyValues();
		public TimerCounterPropertyValues TimerCounters = new TimerCounterPropertyValues();
		public ArrowPropertyValues Arrows = new ArrowPropertyValues();
		public AlertPropertyValues Alerts = new AlertPropertyValues();
		public HomePropertyValues Homes = new HomePropertyValues();
		public TemplateBasePropertyValues TemplateBases = new TemplateBasePropertyValues();

		public HmiCaptionList CopyObject()
		{
			HmiCaptionList hcl = new HmiCaptionList();
			// Strings are immutable, so sharing these references leaves the copy unaffected by
			// later changes to the source.
			hcl.LanguageCode = this.LanguageCode;
			hcl.LanguageTitle = this.LanguageTitle;
			for (int i = 0; i < this.Captions.Count; i++)
            {
				hcl.Captions.Add(this.Captions[i].CopyObject());
			}
			for (int i = 0; i < this.Frames.Count; i++)
			{
				hcl.Frames.Add(this.Frames[i].CopyObject());
			}
			for (int i = 0; i < this.TimerCounters.Count; i++)
			{
				hcl.TimerCounters.Add(this.TimerCounters[i].CopyObject());
			}
			for (int i = 0; i < this.Arrows.Count; i++)
			{
				hcl.Arrows.Add(this.Arrows[i].CopyObject());
			}
			for (int i = 0; i < this.Alerts.Count; i++)
			{
				hcl.Alerts.Add(this.Alerts[i].CopyObject());
			}
			for (int i = 0; i < this.Homes.Count; i++)
			{
				hcl.Homes.Add(this.Homes[i].CopyObject());
			}
			for (int i = 0; i < this.TemplateBases.Count; i++)
			{
				hcl.TemplateBases.Add(this.TemplateBases[i].CopyObject());
			}
			return hcl;
		}
   }
}
