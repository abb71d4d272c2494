-- The images attached to a bill (or, for a negative id, kept for a user's unsaved bill).
CREATE PROCEDURE get_count_of_service_images_on_srId(@pSrId int) AS
SELECT COUNT(*) FROM serviceImages WHERE srId=@pSrId
GO
