-- The table of the sample bag "links" (stubs/server/data.json). collecttime holds
-- DateTime.Now.ToString(), so it is text.
CREATE TABLE IF NOT EXISTS links (
  id INT AUTO_INCREMENT PRIMARY KEY,
  meeting_id VARCHAR(36),
  extname VARCHAR(10),
  filename VARCHAR(100),
  title VARCHAR(500),
  source VARCHAR(1000),
  collector VARCHAR(50),
  collecttime VARCHAR(50),
  product VARCHAR(50),
  bagname VARCHAR(50),
  topic VARCHAR(100)
) DEFAULT CHARSET = utf8mb4;
