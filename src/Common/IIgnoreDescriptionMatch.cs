/*
 * An empty marker interface with no members.
 */
namespace AudioConnect.Common {
  public interface IIgnoreDescriptionMatch {}
}
