/*
 * Declares an interface whose evaluate method returns a boolean test of two objects.
 */
namespace AdminApi {
	public interface AssignCondition {
		bool evaluate(object left, object right);
	}
}
